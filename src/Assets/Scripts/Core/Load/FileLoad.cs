namespace Assets.Scripts.Core.Load
{
    /// <summary>
    /// 文件加载类型
    /// </summary>
    public enum FileLoadType
    {
        /// <summary>
        /// 包体资源
        /// </summary>
        res_inApp = 0,
        /// <summary>
        /// 本地缓存资源
        /// </summary>
        res_inCache = 1,
        /// <summary>
        /// 游戏资源服务器
        /// </summary>
        res_inGameServer = 2,
        /// <summary>
        /// Any other remote source. Values are explicit, so inserting a member does not renumber
        /// existing ones.
        /// </summary>
        res_inOtherServer = 3,

    }
    /// <summary>
    /// 文件类型
    /// </summary>
    public enum FileType
    {
        /// <summary>
        /// 一般,不用解析
        /// </summary>
        rest_none = 0,
        /// <summary>
        /// 文本
        /// </summary>
        res_text = 1,
        /// <summary>
        /// （unity）assetBundle
        /// </summary>
        res_assetBundle = 2,
        /// <summary>
        /// byte文件
        /// </summary>
        res_bytes = 3,
        /// <summary>
        /// 2D图片
        /// </summary>
        res_texture2D = 4,
    }
}
