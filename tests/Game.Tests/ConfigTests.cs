/*
 * Feeds tab-separated sheets to the config tables and checks the factories built on them, the
 * language lookup and the bracket-tag document parser. LoadAllSheets gives each table from
 * Databases its sheet from Sheets by config name, or a header-only sheet. Tests that use a factory
 * call it first.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Game.UI;
using Spark;
using Xunit;

namespace Game.Tests
{
	public class ConfigTests
	{
		/// <summary>
		/// The first row of each sheet names the columns, cells are split by tabs and rows end in
		/// \n or \r\n. The KeyValue row with an empty key and the power type "nope" are there to be
		/// skipped or turned into invalid.
		/// </summary>
		static readonly Dictionary<string, string> Sheets = new Dictionary<string, string>
		{
			{ "KeyValue", "Key\tValue\nlives\t3\n\t9\nspeed\t1.5\n" },
			{ "Character", "ID\tPowersData\r\ngirl\t[{\"Type\": \"bomb\", \"Radius\": 2}, {\"Type\": \"nope\"}]\r\n" },
			{ "BoosterCard", "PowerData\tID\n{\"Type\": \"bonus_bomb\", \"ComboCardIds\": [\"gas\"]}\tbomb\n{\"Type\": \"bonus_gas\"}\tgas\n" },
		};

		static void LoadAllSheets()
		{
			foreach (var table in Databases.GetAllDatabases())
			{
				string sheet;
				// A table with no sheet here still gets parsed, with an ID header and no rows.
				table.ParseConfig(Sheets.TryGetValue(table.GetConfigName(), out sheet) ? sheet : "ID\n");
			}
		}

		[Fact]
		public void EveryTableLoadsItsSheetAndTheFactoriesBuildFromThem()
		{
			var tables = Databases.GetAllDatabases();
			// The test expects 25 tables with distinct config names, so adding a table changes
			// this number.
			Assert.Equal(25, tables.Select(t => t.GetConfigName()).Distinct().Count());
			LoadAllSheets();
			Assert.Equal(3, Databases.KeyValueDB.Get<int>("lives", 0));
			Assert.Equal(7, Databases.KeyValueDB.Get<int>("missing", 7));

			// The girl row's JSON powers give bomb, then invalid for "nope". The radius comes back
			// as the long 2L. The boy has no row, so he gets no powers.
			var girl = CharacterFactory.Create(CharacterId.girl, 2);
			Assert.Equal(new[] { PowerType.bomb, PowerType.invalid }, girl.Powers.Select(p => p.Type));
			Assert.Equal(2L, girl.Powers[0].Data["Radius"]);
			Assert.Equal(2, girl.Level);
			Assert.Empty(CharacterFactory.Create(CharacterId.boy, 1).Powers);

			// Level 12 is clamped to 10, and an unknown ID gives the shared BoosterCard.Invalid
			// instance.
			var bomb = BoosterCardFactory.Create("bomb", 12);
			Assert.Equal(10, bomb.Level);
			Assert.Equal(PowerType.bonus_bomb, bomb.Powers.Single().Type);
			Assert.Same(BoosterCard.Invalid, BoosterCardFactory.Create("unknown", 3));
		}

		[Fact]
		public void SheetsSkipEmptyKeysAndFindColumnsByName()
		{
			// Value is the first column here, so GetString must find columns by header name. The
			// tab-only row still counts, giving 3 rows. A short row or an unknown column gives an
			// empty string.
			var sheet = new CSVData("Value\tKey\nv1\tk1\n\t\nonly\n", '\t');
			Assert.Equal(3, sheet.Count);
			Assert.Equal("k1", sheet.GetString(0, "Key"));
			Assert.Equal(string.Empty, sheet.GetString(2, "Key"));
			Assert.Equal(string.Empty, sheet.GetString(0, "Other"));

			var table = new KeyValueDatabase();
			// The row with an empty key and the blank line are dropped, leaving only "a". Get then
			// gives the stored 1, not the default 5.
			table.ParseConfig("Key\tValue\na\t1\n\t2\n\n");
			Assert.Equal(new[] { "a" }, table.GetContent().Keys);
			Assert.Equal(1, table.Get("a", 5));
		}

		[Fact]
		public void CardLevelIsClampedToOneToTen()
		{
			LoadAllSheets();
			// -4 is raised to 1 and 11 is lowered to 10, and the card's power gets the clamped
			// level as well.
			Assert.Equal(1, BoosterCardFactory.Create("gas", -4).Level);
			Assert.Equal(10, BoosterCardFactory.Create("gas", 11).Powers.Single().Level);
		}

		[Fact]
		public void LangFindsModuleKeysAndFormatsTheirArguments()
		{
			// The text under the "nomodule" section must not be loaded. GetValue fills {0} from
			// its arguments, leaves braces alone when given none and returns the key itself when
			// the key is missing. i18n._ formats the same way.
			Lang.Instance.InitParse("{\"lang\": {\"nomodule\": {\"x\": {\"-text\": \"bad\"}}, \"login\": {\"ok\": {\"-text\": \"Welcome {0}\"}, \"plain\": {\"-text\": \"{braces}\"}}}}");
			Assert.Equal("Welcome Ann", Lang.GetValue(MoudleName.login, "ok", "Ann"));
			Assert.Equal("{braces}", Lang.GetValue(MoudleName.login, "plain"));
			Assert.Equal("nothing", Lang.GetValue(MoudleName.login, "nothing"));
			Assert.DoesNotContain("bad", Lang.Instance.value.Values);
			Assert.Equal("5 gold", i18n._("{0} gold", 5));
			Assert.Equal("{0} gold", i18n._("{0} gold"));
		}

		[Fact]
		public void BBDocumentLoadsATreeAndSavesTheInputBack()
		{
			var input = "[b]Hi[/b] [color=red]you [i]there[/i][/color]";
			var document = new BBDocument();
			// Save must give back the exact input. The top level is tag, text, tag. The color
			// tag's attribute holds "red", its InnerText keeps the nested markup, and child nodes
			// point back to their parent and the document.
			document.Load(input);
			Assert.Equal(input, document.Save());
			Assert.Empty(document.Errors);
			var nodes = document.ChildNodes;
			Assert.Equal(new[] { BBNodeTypes.Tag, BBNodeTypes.Text, BBNodeTypes.Tag }, nodes.Select(n => n.NodeType));
			Assert.Equal("Hi", nodes[0].ChildNodes.Single().InnerText);
			Assert.Equal("red", nodes[2].Attributes.Single().Value);
			Assert.Equal("you [i]there[/i]", nodes[2].InnerText);
			Assert.Same(nodes[2], nodes[2].ChildNodes[1].ParentNode);
			Assert.Same(document, nodes[2].ChildNodes[1].Document);
		}

		[Fact]
		public void UnclosedAndStrayTagsKeepTheirTextAndAddAnError()
		{
			var unclosed = new BBDocument();
			// An unclosed [b] is kept as plain text with one error. In the second input, [/i] has
			// no opener and [i] is never closed, giving two errors, and the inner [i] stays as its
			// own text node.
			unclosed.Load("[b]Hi");
			Assert.Single(unclosed.Errors);
			Assert.Equal("[b]Hi", unclosed.Save());
			Assert.All(unclosed.ChildNodes, n => Assert.Equal(BBNodeTypes.Text, n.NodeType));

			var stray = new BBDocument();
			stray.Load("a[/i][u]b[i]c[/u]");
			Assert.Equal(2, stray.Errors.Count);
			Assert.Equal("a[/i][u]b[i]c[/u]", stray.Save());
			Assert.Equal("[i]", stray.ChildNodes[1].ChildNodes[1].InnerText);
		}
	}
}
