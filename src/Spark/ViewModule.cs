/*
 * Declares an empty class and a component holding a serialized prefab.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Spark
{
    class ViewModule
    {
    }

    public class ViewModuleLoader : MonoBehaviour
    {
        [SerializeField] private GameObject mPrefab;
    }
}
