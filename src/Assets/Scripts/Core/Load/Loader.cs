using System;
using Assets.Scripts.Core.Base;
using Assets.Scripts.Core.Load.Res;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Assets.Scripts.Core.Load
{
    public enum LoaderEvent
    {
        Complete = 0,
        Error = 1,
        Progress = 2,
    }

    /// <summary>
    /// Values are not in lifecycle order: in-progress Slow is 3, after Loaded. Compare states for
    /// equality, not with &lt; or &gt;.
    /// </summary>
    public enum LoaderState
    {
        /// <summary>
        /// 未加载
        /// </summary>
        Nothing = 0,
        /// <summary>
        /// 加载出错
        /// </summary>
        Error = 1,
        /// <summary>
        /// 已经加载
        /// </summary>
        Loaded = 2,
        /// <summary>
        /// 加载中
        /// </summary>
        Slow = 3,
        /// <summary>
        /// 加载完成
        /// </summary>
        Finish = 4,
    }

}
