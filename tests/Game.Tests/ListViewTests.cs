/*
 * Drives a UIListView through drags, pointer events and its data methods, and checks which cells
 * exist and where the content sits. VerticalList builds a 400 by 600 list with a 100-high default
 * cell and a 150-high "tall" cell. Every fifth item uses the tall cell, and the list runs 12
 * frames before the checks. Content reaches the scrolled content through the view's first child's
 * first child. Dispose destroys m_List after each test.
 */
using System.Collections.Generic;
using System.Linq;
using Spark;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class ListViewTests : UiScene
	{
		UIListView m_List;
		readonly List<string> m_Inits = new List<string>();

		UIListView VerticalList(int count)
		{
			m_List = View<UIListView>(400, 600);
			m_List.gameObject.SetActive(true);
			foreach (var prefab in new[] { CellPrefab<UIListViewCell>("", 400, 100), CellPrefab<UIListViewCell>("tall", 400, 150) })
			{
				prefab.UpdateBounds(true);
				m_List.AddCellPrefab(prefab.gameObject);
			}
			// Records "dataIndex=data" for each cell the list initialises, so tests can see which
			// items got cells.
			m_List.onInit = (view, cell, data) => m_Inits.Add(cell.dataIndex + "=" + data);
			for (int i = 0; i < count; i++)
				m_List.AddData("item" + i, i % 5 == 4 ? "tall" : "");
			Frames(12);
			return m_List;
		}

		RectTransform Content
		{
			get { return (RectTransform)m_List.transform.GetChild(0).GetChild(0); }
		}

		IEnumerable<UIListViewCell> Cells
		{
			get { return Content.GetComponentsInChildren<UIListViewCell>(true); }
		}

		public override void Dispose()
		{
			if (m_List != null)
				Object.DestroyImmediate(m_List.gameObject);
			base.Dispose();
		}

		void Drag(float dy, int steps = 3)
		{
			// Moves the pointer by dy in steps, with a frame after each, then ends the drag at the
			// full dy.
			m_List.OnInitializePotentialDrag(Pointer(0, 0));
			m_List.OnBeginDrag(Pointer(0, 0));
			for (int i = 1; i <= steps; i++)
			{
				m_List.OnDrag(Pointer(0, dy * i / steps));
				Frames(1);
			}
			m_List.OnEndDrag(Pointer(0, dy));
		}

		static float LineOf(int item)
		{
			// Each group of five items is 4 × 100 + 150 = 550 high. Item 30 starts at 6 × 550 =
			// 3300, and item 7 at 550 + 2 × 100 = 750.
			return item / 5 * 550 + item % 5 * 100;
		}

		string Names
		{
			get { return string.Join(",", Cells.Select(c => c.name)); }
		}

		[Fact]
		public void VerticalListMakesCellsInViewScrollsWithInertiaAndGoesToItems()
		{
			VerticalList(50);
			// Items 0 to 3 take 400, tall item 4 takes 150, and item 5 starts at 550, so cells 0
			// to 5 fill the 600-high view. Cells are centred, so cell 5 sits at x 200, y -(550 +
			// 50).
			Assert.Equal("0,1,2,3,4,5", Names);
			Assert.Equal(new[] { "0=item0", "1=item1", "2=item2", "3=item3", "4=item4", "5=item5" }, m_Inits);
			Assert.Equal(new Vector3(200, -550 - 50, 0), Cells.Last().transform.localPosition);

			Drag(300);
			Assert.Equal(300, Content.anchoredPosition.y, 0.1);
			// After the drag, inertia carries the content past 400 and then stops. The group under
			// the bottom edge, at rest + 599, starts with item group × 5, and that item must have
			// a cell.
			Frames(5);
			Assert.True(Content.anchoredPosition.y > 400);
			Frames(300);
			float rest = Content.anchoredPosition.y;
			Frames(5);
			Assert.Equal(rest, Content.anchoredPosition.y);
			Assert.Contains(Cells, c => c.dataIndex == (int)(rest + 599) / 550 * 5);

			m_List.LookAt(30);
			Frames(15);
			// LookAt(30) puts item 30's top at the view's top, 3300.
			Assert.Equal(LineOf(30), Content.anchoredPosition.y);
			Assert.Contains(Cells, c => c.dataIndex == 30);

			// JumpToIndex(40, 0.3) animates. After 3 frames of 0.05 s the content is between items
			// 30 and 40; after 7 frames, 0.35 s, it rests at item 40, 8 × 550 = 4400.
			m_List.JumpToIndex(40, 0.3f);
			Frames(3, 0.05f);
			Assert.InRange(Content.anchoredPosition.y, LineOf(30) + 1, LineOf(40) - 1);
			Frames(4, 0.05f);
			Assert.Equal(LineOf(40), Content.anchoredPosition.y);
		}

		[Fact]
		public void APullPastTheStartSpringsBackAndAClampedListStopsAtItsEnds()
		{
			VerticalList(50);
			// A pull of -300 above the start stays while dragging and springs back to 0 within 60
			// frames.
			Drag(-300);
			Assert.Equal(-300, Content.anchoredPosition.y, 0.1);
			Frames(60);
			Assert.Equal(0, Content.anchoredPosition.y, 0.5);

			// With m_IsClamped set by reflection, the same pull leaves the content at 0. The end
			// is 10 groups of 550 less the 600-high view, 4900, which LookAt(45) stops at and a
			// further drag cannot pass.
			SetField(m_List, "m_IsClamped", true);
			Drag(-300);
			Assert.Equal(0, Content.anchoredPosition.y);
			m_List.LookAt(45);
			Frames(15);
			float end = Content.anchoredPosition.y;
			Assert.Equal(5500 - 600, end);
			Drag(400);
			Assert.Equal(end, Content.anchoredPosition.y);
		}

		[Fact]
		public void RemoveAndInsertLayTheListOutAgain()
		{
			VerticalList(20);
			// Removing item 1 moves item2 to index 1, centred at -150 just under the first
			// 100-high cell. Inserting a tall "first" at 0 brings the count back to 20. Its centre
			// is at -75 and the next cell's at -(150 + 50).
			m_List.RemoveData(1);
			Frames(12);
			Assert.Equal("item2", m_List.GetData(1));
			var second = m_List.GetCell(1);
			Assert.Equal(-100 - 50, second.transform.localPosition.y);
			m_List.InsertData(0, "first", "tall");
			Frames(12);
			Assert.Equal(21 - 1, m_List.dataCount);
			Assert.Equal(-75, m_List.GetCell(0).transform.localPosition.y);
			Assert.Equal(-150 - 50, m_List.GetCell(1).transform.localPosition.y);
			Assert.Contains("0=first", m_Inits);
			m_List.RemoveData(0);
			Frames(2);
			m_List.RemoveAll();
			// Removing data during a layout and then clearing everything must run later frames
			// with no exception text in the output.
			Assert.DoesNotContain("Exception", Capture(() => Frames(12)));
		}

		[Fact]
		public void ACellClickFiresOnClickAndAHeldPressRepeatsOnLongPress()
		{
			VerticalList(10);
			var clicks = new List<UIListViewCell>();
			var presses = new List<float>();
			m_List.onClick = (view, cell, target) => clicks.Add(cell);
			m_List.onLongPress = (view, cell, target) => presses.Add(Time.time);
			var third = m_List.GetCell(2);
			// The click goes through the UICellTrigger on the cell's button and must reach onClick
			// with that cell.
			var button = third.GetComponentInChildren<UnityEngine.UI.Button>().GetComponent<UICellTrigger>();
			button.OnPointerClick(Pointer(0, 0));
			Assert.Same(third, clicks.Single());

			float start = Time.time;
			// The press is held for 16 frames of 1/16 s, one second in all. onLongPress is
			// expected first at 0.5625 s and then every 0.1875 s, at 0.75 and 0.9375, with none
			// after the release.
			third.OnPointerDown(Pointer(0, 0));
			Frames(16, 1f / 16);
			third.OnPointerUp(Pointer(0, 0));
			Frames(8, 1f / 16);
			Assert.Equal(new[] { 0.5625, 0.75, 0.9375 }, presses.Select(t => System.Math.Round(t - start, 4)));
		}

		[Fact]
		public void HorizontalListLaysCellsAlongXAndScrollsToTheLeft()
		{
			// Horizontal movement is set by reflection before the view is activated. With 100-wide
			// cells in a 600-wide view, six cells show and cell 2 is centred at x 250, y -100.
			m_List = View<UIListView>(600, 200);
			SetField(m_List, "m_Movement", UIListView.Movement.Horizontal);
			m_List.gameObject.SetActive(true);
			var prefab = CellPrefab<UIListViewCell>("", 100, 200);
			prefab.UpdateBounds(true);
			m_List.AddCellPrefab(prefab.gameObject);
			for (int i = 0; i < 30; i++)
				m_List.AddData(i);
			Frames(12);
			Assert.Equal("0,1,2,3,4,5", Names);
			Assert.Equal(new Vector3(250, -100, 0), m_List.GetCell(2).transform.localPosition);
			m_List.OnBeginDrag(Pointer(0, 0));
			// A drag of -250 moves the content left. The view then spans 250 to 850, so item 8 at
			// 800–900 gets a cell.
			m_List.OnDrag(Pointer(-250, 0));
			Frames(1);
			m_List.OnEndDrag(Pointer(-250, 0));
			Assert.Equal(-250, Content.anchoredPosition.x, 0.1);
			Assert.Contains(Cells, c => c.dataIndex == 8);
			m_List.LookAt(20);
			Frames(12);
			// LookAt(20) puts item 20 at the left edge, x -2000. JumpToIndex(10, 0.2) has finished
			// after 6 frames of 0.05 s, at -1000.
			Assert.Equal(-2000, Content.anchoredPosition.x);
			m_List.JumpToIndex(10, 0.2f);
			Frames(6, 0.05f);
			Assert.Equal(-1000, Content.anchoredPosition.x);
		}
	}
}
