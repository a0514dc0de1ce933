// Stand-in for the pooling asset's SpawnPool (joins PoolManager.Pools when it wakes) and SpawnPoolsDict.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	public class SpawnPool : MonoBehaviour
	{
		/// <summary>The pool's key in PoolManager.Pools; the object's name when empty.</summary>
		public string poolName = string.Empty;

		void Awake()
		{
			if (poolName == string.Empty)
				poolName = name;
			PoolManager.Pools.Add(poolName, this);
		}
	}

	public class SpawnPoolsDict : IEnumerable<KeyValuePair<string, SpawnPool>>
	{
		readonly Dictionary<string, SpawnPool> m_Pools = new Dictionary<string, SpawnPool>();

		/// <summary>A pool added under a name already used takes its place.</summary>
		public void Add(string poolName, SpawnPool pool)
		{
			m_Pools[poolName] = pool;
		}

		public IEnumerator<KeyValuePair<string, SpawnPool>> GetEnumerator()
		{
			return m_Pools.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
