/*
 * Integer window identifiers; the battle windows sit in the 2800 range.
 */
namespace Constant {
    public class WindowType {
        public const int WINDOW_SETTING                 = 2701;
		public const int WINDOW_BATTLE_FACE				= 2801;
		public const int WINDOW_BATTLE_LOSE				= 2802;
    }
}
