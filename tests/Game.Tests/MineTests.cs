/*
 * Builds a 5-wide, 30-deep mine through MineManager and checks how block views are placed, given
 * sprites and reused. It also checks how clicks on blocks become BLOCK_CLICK notifications, how
 * the camera and background tiles follow the dig, and how Timed and NotificationManager behave.
 * Mine() creates the mine and subscribes m_Clicks, so every click message a test causes is
 * recorded in order. Click and Sprite reach into a block's view root for its Button and its
 * "Block_Sp" image. Dispose subscribes a no-op handler to BLOCK_CLICK and zeroes LastBrokenDepth
 * before the base cleanup runs.
 */
using System.Collections.Generic;
using System.Linq;
using Constant;
using Manager;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
	public class MineTests : UiScene
	{
		/// <summary>
		/// Filled through its Add method once Mine() has subscribed it; the tests read it with
		/// Single, Last and Count.
		/// </summary>
		readonly List<MessageObject> m_Clicks = new List<MessageObject>();

		/// <summary>5 wide and 30 deep: a top row of dirt, rock, ladder, air and dirt, then rock and dirt with a shaft of air.</summary>
		static BlockType[][] Layout()
		{
			var rows = new BlockType[30][];
			rows[0] = new[] { BlockType.dirt, BlockType.rock, BlockType.ladder, BlockType.air, BlockType.dirt };
			// Column 3 is air from the top row down to depth 2 and dirt below, so the shaft is
			// three blocks tall; columns 1 and 4 are rock in every row below the top.
			for (int depth = 1; depth < 30; depth++)
				rows[depth] = new[] { BlockType.dirt, BlockType.rock, BlockType.dirt, depth < 3 ? BlockType.air : BlockType.dirt, BlockType.rock };
			return rows;
		}

		MineGrid Mine()
		{
			MineManager.Instance.CreateMine(Layout());
			NotificationManager.Instance.Subscribe(NotificationType.BLOCK_CLICK, m_Clicks.Add);
			return MineManager.Instance.Grid;
		}

		static void Click(Block block)
		{
			// Invoking onClick directly runs the same listeners a tap would, with no event system
			// needed.
			block.View.ViewRoot.GetComponent<Button>().onClick.Invoke();
		}

		static Image Sprite(Block block)
		{
			// "Block_Sp" is the child image that carries the block's sprite; an air block has it
			// switched off.
			return ComponentTool.FindChildComponent<Image>("Block_Sp", block.View.ViewRoot);
		}

		public override void Dispose()
		{
			// Leaves a no-op handler on BLOCK_CLICK and zeroes LastBrokenDepth, which the camera
			// test raises, before the base class removes the data folder.
			NotificationManager.Instance.Subscribe(NotificationType.BLOCK_CLICK, m => { });
			GameManager.Instance.LastBrokenDepth = 0;
			base.Dispose();
		}

		[Fact]
		public void BlockViewsSitOnTheGridWithTheSpriteOfTheirType()
		{
			var grid = Mine();
			var pool = GameManager.Instance.MyPoolManager;
			Assert.Equal(30, grid.GetAllBlocks().Count);
			Assert.Equal(5, grid.Width);
			// GetBlock takes column then depth, so (1, 7) sits at x = 1 * 103 and y = -7 * 103:
			// each cell is 103 units and depth runs down in negative y.
			var rock = grid.GetBlock(1, 7);
			Assert.Equal(new Vector3(103, -7 * 103, 0), rock.View.ViewRoot.transform.localPosition);
			Assert.Same(MineRenderer.Instance.Root.transform, rock.View.ViewRoot.transform.parent);
			Assert.StartsWith("Rock", Sprite(rock).sprite.name);
			Assert.StartsWith("Mud", Sprite(grid.GetBlock(0, 0)).sprite.name);
			Assert.Same(pool.Ladder, Sprite(grid.GetBlock(2, 0)).sprite);
			Assert.False(Sprite(grid.GetBlock(3, 0)).gameObject.activeSelf);
			// The bottom edge is the row's centre minus half a cell: -29 * 103 - 51.5 for the
			// deepest row.
			Assert.Equal(-29 * 103 - 51.5f, grid.GetBlock(4, 29).View.GetBottomY());
			// The deepest row's first view is sibling 0, so it is drawn before (behind) the rows
			// above it.
			Assert.Equal(0, grid.GetBlock(0, 29).View.ViewRoot.transform.GetSiblingIndex());

			// Rebuilding the same layout leaves the root's child count unchanged, so views are
			// taken back rather than added again.
			var views = MineRenderer.Instance.Root.transform.childCount;
			MineManager.Instance.CreateMine(Layout());
			Assert.Equal(views, MineRenderer.Instance.Root.transform.childCount);

			// An air block hides its sprite; a dirt block built next must switch both "Block_Sp"
			// and "Mask_Sp" back on in the view it is given.
			MineManager.Instance.CreateMine(new[] { new[] { BlockType.air } });
			MineManager.Instance.CreateMine(new[] { new[] { BlockType.dirt } });
			var reused = MineManager.Instance.Grid.GetBlock(0, 0).View.ViewRoot;
			Assert.True(ComponentTool.FindChildComponent<Image>("Block_Sp", reused).gameObject.activeSelf);
			Assert.True(ComponentTool.FindChildComponent<Image>("Mask_Sp", reused).gameObject.activeSelf);
		}

		[Fact]
		public void AClickOnAnExposedBlockShakesItAndSendsBlockClick()
		{
			var grid = Mine();
			var dirt = grid.GetBlock(0, 0);
			Click(dirt);
			Assert.Same(dirt, m_Clicks.Single().MsgValue);
			Assert.Equal(NotificationType.BLOCK_CLICK, m_Clicks.Single().MsgName);
			var scale = dirt.View.ViewRoot.transform.localScale.x;
			// Right after the click the shake has scaled the view past 1.2; 30 frames of 0.02 s
			// (0.6 s) bring it back to unit scale and no rotation.
			Assert.True(scale > 1.2f);
			Frames(30, 0.02f);
			Assert.Equal(Vector3.one, dirt.View.ViewRoot.transform.localScale);
			Assert.Equal(Quaternion.identity, dirt.View.ViewRoot.transform.rotation);
		}

		[Fact]
		public void AHiddenBlockPassesItsClickUpAndAnEmptyOneDoesNotShake()
		{
			var grid = Mine();
			// (0, 1) lies under the dirt at (0, 0), so the click is reported for (0, 0), and that
			// block is the one that shakes.
			Click(grid.GetBlock(0, 1));
			Assert.Same(grid.GetBlock(0, 0), m_Clicks.Last().MsgValue);
			Assert.True(grid.GetBlock(0, 0).View.ViewRoot.transform.localScale.x > 1.2f);

			// (3, 3) is the first dirt under the air shaft and is reported as itself; (3, 1) is
			// air, still reported, but it does not shake and cannot be hit.
			Click(grid.GetBlock(3, 3));
			Assert.Same(grid.GetBlock(3, 3), m_Clicks.Last().MsgValue);
			Click(grid.GetBlock(3, 1));
			Assert.Same(grid.GetBlock(3, 1), m_Clicks.Last().MsgValue);
			Assert.Equal(Vector3.one, grid.GetBlock(3, 1).View.ViewRoot.transform.localScale);
			Assert.False(grid.GetBlock(3, 1).CanBeHit());
			Assert.True(grid.GetBlock(3, 3).CanBeHit());

			// (1, 5) is rock under the column of rock below (1, 0); its click adds no message, so
			// the count stays at three.
			Click(grid.GetBlock(1, 5));
			Assert.Equal(3, m_Clicks.Count);
		}

		CameraController Camera()
		{
			var camera = new GameObject("Camera");
			camera.AddComponent<Camera>();
			var controller = camera.AddComponent<CameraController>();
			// At MoveSpeed 100, one simulated second of frames moves the camera 100 units before
			// any speed-up.
			controller.MoveSpeed = 100;
			controller.Setup(5);
			return controller;
		}

		[Fact]
		public void TheCameraStartsOnAClickPausesForThePickAndRaisesGameOver()
		{
			var grid = Mine();
			var camera = Camera();
			var overs = 0;
			NotificationManager.Instance.Subscribe(NotificationType.GAMEOVER, m => overs++);
			Frames(10, 0.1f);
			// With no click, ten frames leave the camera at y = 0.
			Assert.Equal(0, camera.transform.localPosition.y);
			Click(grid.GetBlock(1, 0));
			Frames(10, 0.1f);
			// After the click, 10 frames of 0.1 s at speed 100 move it to y = -100.
			Assert.Equal(-100, camera.transform.localPosition.y, 1);
			NotificationManager.Instance.Notify(NotificationType.PICK_CD_START);
			Frames(10, 0.1f);
			// Between PICK_CD_START and PICK_CD_END the camera holds its place.
			Assert.Equal(-100, camera.transform.localPosition.y, 1);
			NotificationManager.Instance.Notify(NotificationType.PICK_CD_END);
			Frames(10, 0.1f);
			// After PICK_CD_END it moves 400 further in one second, reaching -500.
			Assert.Equal(-500, camera.transform.localPosition.y, 1);

			// With LastBrokenDepth at 2, GAMEOVER has not fired after 1.2 more seconds of frames
			// but has after 0.2 more.
			GameManager.Instance.LastBrokenDepth = 2;
			Frames(12, 0.1f);
			Assert.Equal(0, overs);
			Frames(2, 0.1f);
			Assert.True(overs > 0);
			camera.Reset();
			Assert.Equal(Vector3.zero, camera.transform.localPosition);
			Object.DestroyImmediate(camera.gameObject);
		}

		[Fact]
		public void TheBackgroundTilesLeapfrogAsTheCameraDescendsAndResetPutsThemBack()
		{
			// Only the mine's side effects are needed here; its grid is not used.
			Mine();
			var camera = Camera();
			var background = new GameObject("Background").AddComponent<BackgroundController>();
			background.Backgrounds = new List<BackgroundParallax>();
			for (int i = 0; i < 3; i++)
			{
				var tile = new GameObject("Tile" + i);
				tile.SetActive(false);
				tile.transform.SetParent(background.transform, false);
				// Tiles are 720 by 640 and stacked 640 apart, at y = 0, -640 and -1280.
				Rect(tile, 720, 640);
				tile.AddComponent<Image>();
				tile.transform.localPosition = new Vector3(0, -640 * i, 0);
				background.Backgrounds.Add(tile.AddComponent<BackgroundParallax>());
				tile.SetActive(true);
			}
			background.UpTexture = new GameObject("Up").AddComponent<Image>();
			background.UpTexture.rectTransform.sizeDelta = new Vector2(720, 200);
			background.UpTexture.transform.localPosition = new Vector3(0, 300, 0);
			// The bottom of the up texture is its y of 300 minus half its height of 200.
			Assert.Equal(200, background.UpTexBottomLocalY);

			camera.SetState(CameraState.Fast);
			Frames(25, 0.1f);
			var tiles = background.Backgrounds.Select(b => b.transform.localPosition.y).ToArray();
			// After 2.5 s in the Fast state, the top tile has moved below the others to -1920,
			// while the other two stay in place.
			Assert.Equal(new[] { -1920f, -640, -1280 }, tiles);
			Frames(16, 0.1f);
			tiles = background.Backgrounds.Select(b => b.transform.localPosition.y).ToArray();
			// After 1.6 s more, the tile at -640 jumps below the lowest one, to -2560.
			Assert.Equal(new[] { -1920f, -2560, -1280 }, tiles);
			background.Reset();
			tiles = background.Backgrounds.Select(b => b.transform.localPosition.y).ToArray();
			// Reset puts the stack back at 0, -640 and -1280.
			Assert.Equal(new[] { 0f, -640, -1280 }, tiles);
			Object.DestroyImmediate(camera.gameObject);
			Object.DestroyImmediate(background.gameObject);
		}

		[Fact]
		public void TimedRaisesTheDissolveOnItsOwnCopyOfTheMaterial()
		{
			var shared = new Material(Shader.Find("Dissolve"));
			var go = new GameObject("Dissolving");
			go.AddComponent<Renderer>().material = shared;
			var timed = go.AddComponent<Timed>();
			timed.m_fDestruktionSpeed = 1;
			Frames(3, 0.1f);
			// At speed 1, three 0.1 s frames raise _Amount to 0.3.
			Assert.Equal(0.3f, go.GetComponent<Renderer>().material.GetFloat("_Amount"), 3);
			Frames(10, 0.1f);
			// Ten more frames leave the value on Timed's own material at 0.4, while the material
			// first assigned still reads 0.
			Assert.Equal(0.4f, timed.m_Mat.GetFloat("_Amount"), 3);
			Assert.Equal(0f, shared.GetFloat("_Amount"));
			Object.DestroyImmediate(go);
		}

		[Fact]
		public void NotificationsReachEachSubscriberOfTheirName()
		{
			var got = new List<string>();
			NotificationManager.Instance.Subscribe("TEST_A", m => got.Add("first " + m.MsgName + " " + m.MsgValue));
			NotificationManager.Instance.Subscribe("TEST_A", m => got.Add("second " + m.MsgValue));
			NotificationManager.Instance.Subscribe("TEST_B", m => got.Add("b"));
			NotificationManager.Instance.Notify("TEST_A", 7);
			NotificationManager.Instance.Notify("TEST_C");
			// Both TEST_A handlers run in subscription order and receive the name and value;
			// TEST_B's handler is not called, and TEST_C, which has no subscribers, adds nothing.
			Assert.Equal(new[] { "first TEST_A 7", "second 7" }, got);
		}
	}
}
