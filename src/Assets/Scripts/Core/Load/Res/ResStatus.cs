using Assets.Scripts.Core.Base;
using UnityEngine;
using System;
using Object = UnityEngine.Object;

namespace Assets.Scripts.Core.Load.Res
{
    /// <summary>
    /// ERROR (4) is numbered after DESTORY (3), so the values do not follow lifecycle order. Avoid
    /// ordered comparisons.
    /// </summary>
    public enum ResStatus
    {
        /// <summary>
        /// 尚未加载(初始状态)
        /// </summary>
        NONE = 0,
        /// <summary>
        /// 等待加载(请求加载)
        /// </summary>
        WAIT = 1,
        /// <summary>
        /// 加载完成
        /// </summary>
        OK = 2,
        /// <summary>
        /// 弃用 (释放状态)
        /// </summary>
        DESTORY = 3,
        /// <summary>
        /// 加载错误
        /// </summary>
        ERROR = 4,
    }
}
