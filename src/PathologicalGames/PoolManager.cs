namespace PathologicalGames
{
	using SLua;
	using System.Linq;
	using UnityEngine;

	[CustomLuaClass]
	public static class PoolManager
	{

		#region Manage Pools
		/// <summary>
		/// This is a dictionary of all pools in the game.
		/// </summary>
		public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();

		/// <summary>
		/// Gets default pool.
		/// </summary>
		/// <returns>The default pool.</returns>
		public static SpawnPool GetDefaultPool()
		{
			// Returns the first non-null pool in dictionary enumeration order, or null when there
			// are none; with several pools, which one counts as the default is not fixed.
			return Pools.Where(pair => pair.Value != null)
				.Select(pair => pair.Value)
				.FirstOrDefault();
		}
		#endregion
	}


	#region Helper Extension Methods

	public static class PoolManagerUtils
	{

		internal static void SetActive(GameObject obj, bool state)
		{
            obj.SetActive(state);
		}

		internal static bool activeInHierarchy(GameObject obj)
		{
            return obj.activeInHierarchy;
		}


	}
	#endregion
}
