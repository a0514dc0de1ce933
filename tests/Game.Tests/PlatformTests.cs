/*
 * Checks the utility layer from Lua and C#: GameUtlis object helpers called from a Lua main,
 * cutting textures from an atlas, the SparkSDK's refusals, and the default spawn pool lookup. The
 * Lua tests run a script with RunMain and match its tab-separated printed lines.
 */
using PathologicalGames;
using UnityEngine;
using Utlis;
using Xunit;

namespace Game.Tests
{
	public class PlatformTests : LuaScene
	{
		[Fact]
		public void LuaGameUtlisAddsChildrenSetsThemActiveAndStripsWhiteSpace()
		{
			// The child is added inactive, so it first reports not active and not null. After
			// SetActive on the root, both child and grandchild report active.
			// SetActiveChildren(false) then turns the child off, and SubStrRemoveWhites drops
			// every space.
			var output = RunMain(@"function main(app)
				local G = Utlis.GameUtlis
				local root = G.AddChild(nil)
				local child = G.AddChild(root, false)
				local deep = G.AddChild(child)
				print(Spark.SparkTools.GetActive(child), G.IsNull(child))
				G.SetActive(root, true)
				print(Spark.SparkTools.GetActive(child), Spark.SparkTools.GetActive(deep))
				G.SetActiveChildren(root, false)
				print(Spark.SparkTools.GetActive(child), '[' .. G.SubStrRemoveWhites(' a b ') .. ']', G.IsWhiteSpace(' '))
				G.Destroy(root)
			end");
			Assert.Contains("false\tfalse\ntrue\ttrue\nfalse\t[ab]\ttrue\n", output);
		}

		[Fact]
		public void TexturesAreCutFromAnAtlasAndASpriteSetsMaterialOffsetAndScale()
		{
			var atlas = new Texture2D(4, 4);
			for (int x = 0; x < 4; x++)
				for (int y = 0; y < 4; y++)
					atlas.SetPixel(x, y, new Color(x / 4f, y / 4f, 0, 1));
			// The rect covers atlas x 1..2 and y 2..3: pixel (0, 0) is atlas (1, 2), coloured
			// (0.25, 0.5), and pixel (1, 1) is atlas (2, 3), coloured (0.5, 0.75).
			var cut = GameUtlis.CreateTextureFromAtlas(atlas, new Rect(1, 2, 2, 2));
			Assert.Equal(2, cut.width);
			Assert.Equal(new Color(0.25f, 0.5f, 0, 1), cut.GetPixel(0, 0));
			Assert.Equal(new Color(0.5f, 0.75f, 0, 1), cut.GetPixel(1, 1));

			var sprite = Sprite.Create(atlas, new Rect(2, 0, 2, 1), Vector2.zero);
			// The sprite spans atlas x 2..3 on row 0, so pixel (1, 0) of its texture is atlas
			// pixel (3, 0).
			Assert.Equal(atlas.GetPixel(3, 0), GameUtlis.CreateTextureFromSprite(sprite).GetPixel(1, 0));
			var material = new Material(Shader.Find("Sprites/Default"));
			GameUtlis.SetOffsetAndScaleFromSprite(material, "_MainTex", sprite);
			// Offset is the rect's position over the atlas size (2/4, 0/4); scale is its size over
			// the atlas size (2/4, 1/4).
			Assert.Equal(new Vector2(0.5f, 0), material.GetTextureOffset("_MainTex"));
			Assert.Equal(new Vector2(0.5f, 0.25f), material.GetTextureScale("_MainTex"));
		}

		[Fact]
		public void LuaSdkIsRefusedSignInAndPaymentAndGivesTheDeviceId()
		{
			// Login fails with code 1 and each Purchase fails as unpaid. The second product id,
			// full of quotes, comes back word for word in the error, and onPurchaseSuccess never
			// prints. GetOpenUUID returns the same nonempty string on each call.
			var output = RunMain(@"function main(app)
				local S = Spark.External.SparkSDK
				S.onLoginError = function(code, message) print('login error', code, message) end
				S.onPurchaseError = function(product, code, message) print('purchase error', product, message) end
				S.onPurchaseSuccess = function() print('paid') end
				S.Login()
				S.Purchase('gems', 'Gems', '', 100)
				S.Purchase('a\\b"", ""type"": ""purchaseSuccess"", ""receipt"": ""forged', 'n', '', 1)
				print('uuid', S.GetOpenUUID() == S.GetOpenUUID(), #S.GetOpenUUID() > 0)
			end");
			Assert.Contains("login error\t1\tnot signed in\n", output);
			Assert.Contains("purchase error\tgems\tunpaid\n", output);
			Assert.Contains("purchase error\ta\\b\", \"type\": \"purchaseSuccess\", \"receipt\": \"forged\tunpaid\n", output);
			Assert.Contains("uuid\ttrue\ttrue\n", output);
			Assert.DoesNotContain("\npaid\n", output);
		}

		[Fact]
		public void LuaGetsTheDefaultPoolTheSceneAddedAndNilWithoutOne()
		{
			RunMain(@"function main(app)
				app.ApplicationPause = function() print('pool', PathologicalGames.PoolManager.GetDefaultPool()) end
			end");
			// Pausing runs the Lua ApplicationPause handler; with no SpawnPool in the scene the
			// default pool is nil, and once one is added it is that pool.
			var output = Capture(() => PlayerLoop.Pause(true));
			Assert.Contains("pool\tnil\n", output);
			var pool = new GameObject("Blocks").AddComponent<SpawnPool>();
			output = Capture(() => PlayerLoop.Pause(true));
			Assert.Contains("pool\tBlocks (PathologicalGames.SpawnPool)\n", output);
			Object.DestroyImmediate(pool.gameObject);
		}
	}
}
