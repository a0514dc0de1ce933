/*
 * Exercises UITableView on a 300 by 400 view with 100 by 100 cells, three to a line. Grid builds
 * the table and registers prefabs "a" and "b", giving even indices "a" and odd ones "b". It
 * records onInit into m_Inits and m_Shows and the selection callbacks into m_Events. Shown lists
 * the active cells by dataIndex, and AssertCellsShowTheirData checks each against the table's
 * data. Dispose destroys the table.
 */
using System.Collections.Generic;
using System.Linq;
using Spark;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
	public class TableViewTests : UiScene
	{
		UITableView m_Table;
		readonly List<string> m_Inits = new List<string>();
		readonly List<string> m_Events = new List<string>();
		/// <summary>
		/// Keeps the last data each cell object was given; a reused cell overwrites its entry.
		/// </summary>
		readonly Dictionary<UITableViewCell, object> m_Shows = new Dictionary<UITableViewCell, object>();

		UITableView Grid(int count, UITableView.Movement movement = UITableView.Movement.Vertical, int maxSelection = 1)
		{
			m_Table = View<UITableView>(300, 400);
			SetField(m_Table, "m_Movement", movement);
			SetField(m_Table, "m_MaxPerLine", 3);
			SetField(m_Table, "m_MaxSelection", maxSelection);
			m_Table.gameObject.SetActive(true);
			m_Table.AddCellPrefab(CellPrefab<UITableViewCell>("a", 100, 100).gameObject);
			m_Table.AddCellPrefab(CellPrefab<UITableViewCell>("b", 100, 100).gameObject);
			m_Table.onInit = (view, cell, data) =>
			{
				m_Inits.Add(cell.dataIndex + "=" + data);
				m_Shows[cell] = data;
			};
			m_Table.onSelected = (view, index) => m_Events.Add("selected " + index);
			m_Table.onDeselected = (view, index) => m_Events.Add("deselected " + index);
			m_Table.onSelectionChanged = view => m_Events.Add("changed");
			var odd = new List<object>();
			for (int i = 0; i < count; i++)
			{
				// Even items go in through AddData and odd ones through a one-item AddDataList, so
				// both paths are covered.
				if (i % 2 == 0)
					m_Table.AddData("item" + i, "a");
				else
					m_Table.AddDataList(new[] { "item" + i }, "b");
			}
			Frames(2);
			return m_Table;
		}

		RectTransform Content
		{
			get { return (RectTransform)m_Table.transform.GetChild(0); }
		}

		IEnumerable<UITableViewCell> Shown
		{
			get { return Content.GetComponentsInChildren<UITableViewCell>(false).OrderBy(c => c.dataIndex); }
		}

		string Names
		{
			get { return string.Join(",", Shown.Select(c => c.dataIndex)); }
		}

		void Drag(float dy)
		{
			m_Table.OnBeginDrag(Pointer(0, 0));
			for (int i = 1; i <= 3; i++)
			{
				m_Table.OnDrag(Pointer(0, dy * i / 3));
				Frames(1);
			}
			m_Table.OnEndDrag(Pointer(0, dy));
		}

		public override void Dispose()
		{
			if (m_Table != null)
				Object.DestroyImmediate(m_Table.gameObject);
			base.Dispose();
		}

		void AssertCellsShowTheirData()
		{
			foreach (var cell in Shown)
			{
				Assert.Equal(m_Table.GetData(cell.dataIndex), m_Shows[cell]);
				Assert.Equal(cell.dataIndex % 2 == 0 ? "a" : "b", cell.identifier);
			}
		}

		void Click(int index)
		{
			// Clicks through the cell button's UITableViewCellTrigger, the same route a tap takes.
			m_Table.GetCell(index).GetComponentInChildren<Button>().GetComponent<UITableViewCellTrigger>().OnPointerClick(Pointer(0, 0));
		}

		[Fact]
		public void GridShowsTheCellsInViewReusesThemAndScrolls()
		{
			Grid(100);
			m_Table.scrollBar = new GameObject("Scrollbar").AddComponent<Scrollbar>();
			Frames(1);
			// A 400-tall view holds four lines of three, so cells 0 to 11 are shown.
			Assert.Equal("0,1,2,3,4,5,6,7,8,9,10,11", Names);
			Assert.Equal(0, m_Table.scrollBar.value);
			Assert.Equal(new Vector3(150, -150, 0), m_Table.GetCell(4).transform.localPosition);
			// After a 250-unit drag settles, no cell below index 9 is shown, and the content keeps
			// only 15 to 18 views in total.
			Drag(250);
			Frames(100);
			Assert.InRange(Content.childCount, 15, 18);
			Assert.True(m_Inits.Count > 15);
			Assert.DoesNotContain(Shown, c => c.dataIndex < 9);
			AssertCellsShowTheirData();
			Assert.InRange(m_Table.scrollBar.value, 0.01f, 0.99f);

			// LookAt with true scrolls 50 into view and selects it.
			m_Table.LookAt(50, true);
			Frames(2);
			Assert.Contains(Shown, c => c.dataIndex == 50);
			Assert.Equal(50, m_Table.selectedIndex);
			Assert.Equal(UITableViewCell.State.Selected, m_Table.GetCell(50).state);
			AssertCellsShowTheirData();

			m_Table.JumpToLine(20, 0.3f);
			Frames(3, 0.05f);
			Assert.InRange(m_Table.GetMinLine(), 16.6f, 19.9f);
			Frames(4, 0.05f);
			Assert.Equal(20, m_Table.GetMinLine(), 1);
			AssertCellsShowTheirData();
		}

		[Fact]
		public void ALuaTableFillsTheTable()
		{
			Grid(0);
			RunMain("function main(app) end function items() return {'x', 'y', 'z'} end");
			// A Lua table of three strings becomes items 0 to 2, in order.
			m_Table.AddDataList((SLua.LuaTable)CallLua("items"), "a");
			Frames(1);
			Assert.Equal(new[] { "0=x", "1=y", "2=z" }, m_Inits);
		}

		[Fact]
		public void ACellTriggerPassesDragsToTheTableAndNoClickDuringOne()
		{
			Grid(30);
			var trigger = m_Table.GetCell(1).GetComponentInChildren<UITableViewCellTrigger>();
			var longPresses = 0;
			m_Table.onLongPress = (view, cell, target) => longPresses++;
			// Drags that start on a cell move the content by 120, and the click that arrives
			// during the drag selects nothing.
			trigger.OnPointerDown(Pointer(0, 0));
			trigger.OnBeginDrag(Pointer(0, 0));
			trigger.OnDrag(Pointer(0, 120));
			Frames(1);
			trigger.OnPointerUp(Pointer(0, 120));
			trigger.OnPointerClick(Pointer(0, 120));
			trigger.OnEndDrag(Pointer(0, 120));
			Assert.Equal(120, Content.anchoredPosition.y, 0.5);
			Assert.Empty(m_Events);
			// The toggle is placed under cell 5 with its tableView set; clicking its trigger turns
			// it on and selects 5, and 1.5 s of frames bring no long press.
			var toggle = new GameObject("Toggle").AddComponent<ToggleButton>();
			toggle.transform.SetParent(m_Table.GetCell(5).transform, false);
			m_Table.GetCell(5).tableView = m_Table;
			toggle.GetComponent<UITableViewCellTrigger>().OnPointerClick(Pointer(0, 0));
			Assert.True(toggle.isOn);
			Assert.Equal(5, m_Table.selectedIndex);
			Frames(30, 0.05f);
			Assert.Equal(0, longPresses);
		}

		[Fact]
		public void SelectionFollowsItsModeLimitAndDisabledCells()
		{
			Grid(12);
			// With one selection allowed, picking 4 deselects 1, and a second click on 4 changes
			// nothing.
			Click(1);
			Click(4);
			Click(4);
			Assert.Equal(new[] { "selected 1", "changed", "deselected 1", "selected 4", "changed" }, m_Events);
			Assert.Equal(UITableViewCell.State.Normal, m_Table.GetCell(1).state);
			// A disabled cell ignores clicks and its button is not interactable.
			m_Table.SetDisable(5);
			Click(5);
			Assert.Equal(new[] { 4 }, m_Table.selectedIndexs);
			Assert.False(m_Table.GetCell(5).GetComponentInChildren<Button>().interactable);
			Object.DestroyImmediate(m_Table.gameObject);

			m_Events.Clear();
			// With two selections allowed, a third click is refused and that cell is dimmed;
			// deselecting 1 lifts the dim.
			Grid(12, UITableView.Movement.Vertical, 2);
			Click(1);
			Click(2);
			Click(3);
			Assert.Equal(new[] { 1, 2 }, m_Table.selectedIndexs);
			Assert.True(m_Table.IsDimmed(3));
			Click(1);
			Assert.Equal(new[] { 2 }, m_Table.selectedIndexs);
			Assert.Equal("deselected 1", m_Events[m_Events.Count - 2]);
			Assert.False(m_Table.IsDimmed(3));
		}

		[Fact]
		public void InsertSetAndRemoveKeepTheCellsAndSelectionsRight()
		{
			Grid(12);
			m_Table.SetSelect(4);
			// Removing index 1 shifts the selection from 4 to 3, and inserting at 0 moves it back
			// to 4.
			m_Table.RemoveData(1);
			Frames(1);
			Assert.Equal(3, m_Table.selectedIndex);
			Assert.Equal("item2", m_Shows[m_Table.GetCell(1)]);
			m_Table.InsertData(0, "first", "b");
			Frames(1);
			Assert.Equal("first", m_Shows[m_Table.GetCell(0)]);
			Assert.Equal("item0", m_Shows[m_Table.GetCell(1)]);
			Assert.Equal(4, m_Table.selectedIndex);
			Assert.False(m_Table.IsSelected(3));
			// SetData on the selected index keeps it selected.
			m_Table.SetData(4, "fourth", "a");
			Frames(1);
			Assert.Equal(UITableViewCell.State.Selected, m_Table.GetCell(4).state);
			Assert.True(m_Table.IsSelected(4));
			m_Table.SetData(2, "second", "a");
			// ReplaceData finds the item by its value; one removal and one insert leave the count
			// at 12.
			m_Table.ReplaceData("item5", "fifth", "b");
			Frames(1);
			Assert.Equal("second", m_Shows[m_Table.GetCell(2)]);
			Assert.Equal("fifth", m_Shows[m_Table.GetCell(5)]);
			Assert.Equal(12, m_Table.dataCount);
		}

		[Fact]
		public void AHorizontalTableGoesToPartLinesAndFillsItsViewAfterAReLayout()
		{
			Grid(30, UITableView.Movement.Horizontal);
			Assert.Equal(new Vector3(150, -150, 0), m_Table.GetCell(4).transform.localPosition);
			// JumpToLine takes a fractional line, and GetMinLine reports the same 2.5 back.
			m_Table.JumpToLine(2.5f);
			Frames(1);
			Assert.Equal(-50, Content.anchoredPosition.x);
			Assert.Equal(2.5f, m_Table.GetMinLine());
			m_Table.JumpToLine(6);
			Frames(1);
			m_Table.AddData("item30", "a");
			Frames(1);
			Assert.Equal(new[] { 18, 26 }, new[] { Shown.First().dataIndex, Shown.Last().dataIndex });
		}

		[Fact]
		public void APartLastLineIsReachedAndCountsInTheScrollbar()
		{
			Grid(31);
			m_Table.scrollBar = new GameObject("Scrollbar").AddComponent<Scrollbar>();
			m_Table.JumpToLine(10);
			Frames(1);
			// 31 items make 11 lines, the last holding one item; 4 of them fit in view, so the
			// scrollbar size is 4/11.
			Assert.Equal(4f / 11, m_Table.scrollBar.size, 3);
			Object.DestroyImmediate(m_Table.gameObject);
			m_Table = View<UITableView>(300, 100);
			SetField(m_Table, "m_MaxPerLine", 3);
			m_Table.gameObject.SetActive(true);
			m_Table.AddCellPrefab(CellPrefab<UITableViewCell>("", 100, 100).gameObject);
			for (int i = 0; i < 31; i++)
				m_Table.AddData(i);
			m_Table.JumpToLine(10);
			Frames(1);
			Assert.Equal("30", Names);
		}
	}
}
