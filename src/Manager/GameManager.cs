using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Manager
{
	/// <summary>
	/// The game's state and its shared services.
	/// </summary>
	public class GameManager
	{
		public static readonly GameManager Instance = new GameManager();

		/// <summary>The deepest row broken so far; 0 while none is.</summary>
		public int LastBrokenDepth;

		public readonly MyPoolManager MyPoolManager = new MyPoolManager();
		public readonly GameSoundManager GameSoundManager = new GameSoundManager();
	}

	/// <summary>
	/// Plays the game's sounds through the engine.
	/// </summary>
	public class GameSoundManager
	{
		AudioSource m_Source;

		public AudioClip HitRock;

		public void PlayHitRock()
		{
			if (m_Source == null)
				m_Source = new GameObject("Sound").AddComponent<AudioSource>();
			m_Source.PlayOneShot(HitRock);
		}
	}

	/// <summary>
	/// The mine's pool of block, edge and crack objects, and their sprites. A recycled object is
	/// handed out again before a new one is built.
	/// </summary>
	public class MyPoolManager
	{
		readonly Stack<Transform> m_FreeBlocks = new Stack<Transform>();
		readonly Stack<Transform> m_FreeEdges = new Stack<Transform>();
		readonly Stack<Transform> m_FreeCracks = new Stack<Transform>();
		readonly Dictionary<Transform, Stack<Transform>> m_Pools = new Dictionary<Transform, Stack<Transform>>();

		public readonly Sprite Ladder = Blank("Ladder");
		public readonly Sprite Dynamite = Blank("Dynamite");
		public readonly Sprite Bomb = Blank("Bomb");
		public readonly Sprite[] CrackSps = { Blank("Crack1"), Blank("Crack2"), Blank("Crack3") };
		readonly Sprite[] m_EdgeSps = { Blank("Edge1"), Blank("Edge2") };
		readonly Sprite[] m_RockSps = { Blank("Rock1"), Blank("Rock2") };
		readonly Sprite[] m_MudSps = { Blank("Mud1"), Blank("Mud2") };

		/// <summary>A blank placeholder for the art.</summary>
		static Sprite Blank(string name)
		{
			var sprite = Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), new Vector2(0.5f, 0.5f));
			sprite.name = name;
			return sprite;
		}

		static Sprite Pick(Sprite[] sprites)
		{
			return sprites[Random.Range(0, sprites.Length)];
		}

		public Sprite GetRandomEdge()
		{
			return Pick(m_EdgeSps);
		}

		public Sprite GetRandomRock()
		{
			return Pick(m_RockSps);
		}

		public Sprite GetRandomMud()
		{
			return Pick(m_MudSps);
		}

		/// <summary>A block view's object: a Button with the images Block_Sp and Mask_Sp.</summary>
		public Transform GetBlock()
		{
			return Get(m_FreeBlocks, () =>
			{
				var block = NewImage("Block", null);
				block.gameObject.AddComponent<Button>();
				NewImage("Block_Sp", block);
				NewImage("Mask_Sp", block);
				return block;
			});
		}

		public Transform GetEdge()
		{
			return Get(m_FreeEdges, () => NewImage("Edge", null));
		}

		public Transform GetCrack()
		{
			return Get(m_FreeCracks, () => NewImage("Crack", null));
		}

		static Transform NewImage(string name, Transform parent)
		{
			var image = new GameObject(name).AddComponent<Image>();
			image.transform.SetParent(parent, false);
			return image.transform;
		}

		Transform Get(Stack<Transform> pool, System.Func<Transform> build)
		{
			if (pool.Count > 0)
			{
				var reused = pool.Pop();
				reused.gameObject.SetActive(true);
				// Its parts show again, as when built: an empty block's view hid its images.
				foreach (Transform child in reused)
					child.gameObject.SetActive(true);
				return reused;
			}
			var made = build();
			m_Pools[made] = pool;
			return made;
		}

		/// <summary>Takes the object back, hidden, for the next Get of its kind.</summary>
		public void Recycle(Transform item)
		{
			Stack<Transform> pool;
			if (item == null || !m_Pools.TryGetValue(item, out pool) || pool.Contains(item))
				return;
			item.SetParent(null, false);
			item.gameObject.SetActive(false);
			pool.Push(item);
		}
	}
}
