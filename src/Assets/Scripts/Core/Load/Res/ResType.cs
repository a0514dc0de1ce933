namespace Assets.Scripts.Core.Load.Res
{
    public enum ResType
    {
        /// <summary>
        /// Zero, so an unassigned ResType field reads as NONE.
        /// </summary>
        NONE = 0,
        /// <summary>
        /// Unity AssetBundle
        /// </summary>
        BUNDLE = 1,
        /// <summary>
        /// Unity 游戏对象(由UI结构生成)
        /// </summary>
        GAMEOBJECT = 2,
        /// <summary>
        /// Unity音频片断
        /// </summary>
        AUDIOCLIP = 3,
        /// <summary>
        /// Unity纹理(Texture)
        /// </summary>
        TEXTURE = 4
    }
}
