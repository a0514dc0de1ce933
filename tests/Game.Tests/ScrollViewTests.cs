/*
 * Drives a horizontal paging UIScrollView of 400 by 600 pages with simulated drags and frames.
 * Pages(count) builds the view, records each onPageChange in m_Pages, adds count string items and
 * runs two frames to lay them out. Drag sends a begin, three drag steps each followed by a frame,
 * and an end, so the view sees movement over time.
 */
using System.Collections.Generic;
using System.Linq;
using Spark;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class ScrollViewTests : UiScene
	{
		UIScrollView m_Scroll;
		readonly List<int> m_Pages = new List<int>();

		UIScrollView Pages(int count)
		{
			m_Scroll = View<UIScrollView>(400, 600);
			SetField(m_Scroll, "m_Movement", UIScrollView.Movement.Horizontal);
			m_Scroll.gameObject.SetActive(true);
			var prefab = CellPrefab<UIScrollViewCell>("", 400, 600);
			prefab.UpdateBounds(true);
			m_Scroll.AddCellPrefab(prefab.gameObject);
			m_Scroll.onPageChange = (view, cell) => m_Pages.Add(view.pageIndex);
			for (int i = 0; i < count; i++)
				m_Scroll.AddData("page" + i);
			Frames(2);
			return m_Scroll;
		}

		RectTransform Content
		{
			// The content is the scroll view's first child; its x offset shows which page is in
			// view.
			get { return (RectTransform)m_Scroll.transform.GetChild(0); }
		}

		void Drag(float dx)
		{
			m_Scroll.OnBeginDrag(Pointer(0, 0));
			for (int i = 1; i <= 3; i++)
			{
				m_Scroll.OnDrag(Pointer(dx * i / 3, 0));
				Frames(1);
			}
			m_Scroll.OnEndDrag(Pointer(dx, 0));
		}

		public override void Dispose()
		{
			if (m_Scroll != null)
				Object.DestroyImmediate(m_Scroll.gameObject);
			base.Dispose();
		}

		[Fact]
		public void ADragPastAFifteenthOfAPageTurnsItAndTheSpringSnapsIt()
		{
			Pages(5);
			// The first layout reports page 0 once.
			Assert.Equal(new[] { 0 }, m_Pages);
			// A 100-unit drag left turns to page 1; a second of frames lets the spring settle the
			// content at -400, one page width.
			Drag(-100);
			Frames(60);
			Assert.Equal(-400, Content.anchoredPosition.x, 0.5);
			Assert.Equal(1, m_Scroll.pageIndex);
			Assert.Equal(new[] { 0, 1 }, m_Pages);
			Assert.Equal("page1", m_Scroll.GetData(m_Scroll.GetCell(1)));
			Drag(100);
			Frames(60);
			Assert.Equal(0, Content.anchoredPosition.x, 0.5);
			Assert.Equal(0, m_Scroll.pageIndex);
			m_Scroll.LookAt(3);
			Frames(2);
			// LookAt moves straight to page 3 at -1200; that cell's centre is at x = 3 * 400 + 200
			// and y = -300, half the page size.
			Assert.Equal(-1200, Content.anchoredPosition.x);
			Assert.Equal(3, m_Pages.Last());
			Assert.Equal(new Vector3(1400, -300, 0), m_Scroll.GetCell(3).transform.localPosition);

			var page1 = m_Scroll.GetCell(1);
			// Inserting before page1 keeps that cell bound to "page1"; after removing it the order
			// is page0, new, page2.
			m_Scroll.InsertData(1, "new");
			Frames(2);
			Assert.Equal("page1", m_Scroll.GetData(page1));
			m_Scroll.RemoveData(page1);
			Frames(2);
			Assert.Equal(new object[] { "page0", "new", "page2" }, new[] { 0, 1, 2 }.Select(m_Scroll.GetData));
		}

		[Fact]
		public void ThePageTurnsOnlyPastItsThreshold()
		{
			Pages(3);
			// A fifteenth of 400 is about 26.7, so a 26-unit drag snaps back and a 27-unit drag
			// turns the page.
			Drag(-26);
			Frames(60);
			Assert.Equal(0, m_Scroll.pageIndex);
			Assert.Equal(0, Content.anchoredPosition.x, 0.5);
			Drag(-27);
			Frames(60);
			Assert.Equal(1, m_Scroll.pageIndex);
			// Two full-page drags from page 1 stop at page 2, the last of three, at -800.
			Drag(-400);
			Drag(-400);
			Frames(60);
			Assert.Equal(2, m_Scroll.pageIndex);
			Assert.Equal(-800, Content.anchoredPosition.x, 0.5);
		}

		[Fact]
		public void LuaSizesAndPlacesACellAndItsTriggerReachesTheView()
		{
			Pages(2);
			var cell = m_Scroll.GetCell(0);
			var trigger = cell.GetComponentInChildren<UnityEngine.UI.Button>().GetComponent<UICellTrigger>();
			var clicked = new List<GameObject>();
			m_Scroll.onClick = (view, c, target) => clicked.Add(target);
			// check reads the cell's 400 by 600 size, sets it to 300 by 500, places it, then
			// remeasures it back to 400 by 600. It also clicks the trigger, which must reach
			// onClick with the trigger's own object.
			RunMain(@"function main(app) end
				function check(cell, trigger)
					print('size', cell.width, cell.height)
					cell.width = 300
					cell.height = 500
					print('set', cell.width, cell.height)
					cell:SetPosition(10, 20, false)
					cell:UpdateBounds(true)
					print('measured', cell.width, cell.height, cell.dataIndex)
					trigger:OnPointerClick(nil)
				end");
			var output = Capture(() => CallLua("check", cell, trigger));
			Assert.Contains("size\t400.0\t600.0\nset\t300.0\t500.0\nmeasured\t400.0\t600.0\t0\n", output);
			// SetPosition gives the top-left corner, so the centre is (10 + 300/2, -20 - 500/2)
			// using the size set just before.
			Assert.Equal(new Vector3(10 + 150, -20 - 250, 0), cell.transform.localPosition);
			Assert.Same(trigger.gameObject, clicked.Single());
		}
	}
}
