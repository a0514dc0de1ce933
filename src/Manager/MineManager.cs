using System.Collections.Generic;
using Constant;
using UnityEngine;

namespace Manager
{
	/// <summary>
	/// The blocks of a mine by row (depth) and column (x).
	/// </summary>
	public class MineGrid
	{
		readonly List<List<Block>> m_Rows = new List<List<Block>>();

		public MineGrid(BlockType[][] rows)
		{
			Width = rows.Length > 0 ? rows[0].Length : 0;
			for (int depth = 0; depth < rows.Length; depth++)
			{
				var row = new List<Block>();
				for (int x = 0; x < Width; x++)
					row.Add(new Block(this, x, depth, rows[depth][x]));
				m_Rows.Add(row);
			}
		}

		public int Width { get; private set; }

		/// <summary>Null outside the mine.</summary>
		public Block GetBlock(int x, int depth)
		{
			if (depth < 0 || depth >= m_Rows.Count || x < 0 || x >= Width)
				return null;
			return m_Rows[depth][x];
		}

		public List<List<Block>> GetAllBlocks()
		{
			return m_Rows;
		}
	}

	/// <summary>
	/// Starts a mine: builds its grid and a view for each block.
	/// </summary>
	public class MineManager
	{
		public static readonly MineManager Instance = new MineManager();

		public MineGrid Grid { get; private set; }

		/// <summary>A mine of the given block types, rows[depth][x]; the views of the last mine go back to the pool.</summary>
		public void CreateMine(BlockType[][] rows)
		{
			if (Grid != null)
			{
				foreach (var row in Grid.GetAllBlocks())
					foreach (var block in row)
						if (block.View != null)
							block.View.Recycle();
			}
			Grid = new MineGrid(rows);
			foreach (var row in Grid.GetAllBlocks())
			{
				foreach (var block in row)
				{
					block.View = new UIBlockView(block);
					if (block.IsEmpty())
						block.View.HideView();
				}
			}
		}
	}

	/// <summary>
	/// Holds the object the block views live under.
	/// </summary>
	public class MineRenderer
	{
		public static readonly MineRenderer Instance = new MineRenderer();

		GameObject m_Root;

		public GameObject Root
		{
			get
			{
				if (m_Root == null)
					m_Root = new GameObject("Mine");
				return m_Root;
			}
		}
	}
}
