using Constant;

namespace Manager
{
	/// <summary>
	/// One block of the mine: its place, type and hit points, and its view.
	/// </summary>
	public class Block
	{
		public readonly int x;
		public readonly int depth;
		public int hp;
		public BlockType Type;
		public UIBlockView View { get; set; }

		readonly MineGrid m_Grid;

		public Block(MineGrid grid, int x, int depth, BlockType type)
		{
			m_Grid = grid;
			this.x = x;
			this.depth = depth;
			Type = type;
			hp = HitPoints(type);
		}

		/// <summary>Air has none; rock takes more hits the harder it is; any other block one.</summary>
		static int HitPoints(BlockType type)
		{
			switch (type)
			{
				case BlockType.air: return 0;
				case BlockType.rock: return 2;
				case BlockType.rockLvl2: return 3;
				case BlockType.rockLvl3: return 4;
				default: return 1;
			}
		}

		/// <summary>Air, or a block broken down to no hit points.</summary>
		public bool IsEmpty()
		{
			return Type == BlockType.air || hp <= 0;
		}

		/// <summary>The block above; null in the top row.</summary>
		public Block Up()
		{
			return m_Grid.GetBlock(x, depth - 1);
		}

		/// <summary>Nothing is above it, or the block above is empty.</summary>
		public bool IsExposed()
		{
			var up = Up();
			return up == null || up.IsEmpty();
		}

		public bool CanBeHit()
		{
			return IsExposed() && !IsEmpty();
		}
	}
}
