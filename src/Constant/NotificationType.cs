/*
 * Message keys for the notification system, each string equal to its field name; CameraController
 * subscribes to BLOCK_CLICK, PICK_CD_START and PICK_CD_END and posts GAMEOVER.
 */
namespace Constant{
	public class NotificationType 
	{
		public static string OK = "OK";
		public static string BLOCK_DESTORY = "BLOCK_DESTORY";
		public static string BLOCK_CLICK = "BLOCK_CLICK";
		public static string BLOCK_CHANGE_TYPE = "BLOCK_CHANGE_TYPE";

		public static string PICK_DAMAGE = "PICK_DAMAGE";
		public static string PICK_BROKEN = "PICK_BROKEN";
		public static string PICK_HEAL = "PICK_HEAL";
		
		public static string LAST_BROKEN__DEPTH_CHANGED = "LAST_BROKEN__DEPTH_CHANGED";

		/// <summary>
		/// This cooldown pair stops the camera at the start and switches it to fast scrolling at
		/// the end.
		/// </summary>
		public static string PICK_CD_START = "PICK_CD_START";
		public static string PICK_CD_END = "PICK_CD_END";

		public static string GAMEOVER = "GAMEOVER";

		public static string GameStart = "GameStart";
		public static string GameUpdate = "GameUpdate";
		public static string ApplicationPause = "ApplicationPause";
		public static string ApplicationQuit = "ApplicationQuit";
	}
}
