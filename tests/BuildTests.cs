/*
 * Drives the scene's build menus and the selection menu through frames, key taps and button
 * clicks, then reads their labels and icon objects to check what each shows. Scene.Select names a
 * piece, Scene.Click presses a button by name, and EngineLoop.Tap presses a key. The four build
 * menus are different types, so the theories find each menu by its object name and read its public
 * fields by name through reflection.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 19 to 23 and 25: the build menus and the selection menu.</summary>
public class BuildTests : SceneTest
{
    /// <summary>
    /// Gives the indices of the icons whose own active flag is set, in order: a menu showing only
    /// the icon at 44 gives [44], and one showing none gives an empty array.
    /// </summary>
    private static int[] IconsShown(GameObject[] icons)
    {
        return Enumerable.Range(0, icons.Length).Where(i => icons[i].activeSelf).ToArray();
    }

    [Fact]
    public void SimpleUIShowsLogWall()
    {
        EngineLoop.Frame();
        var ui = Object.FindObjectOfType<SimpleUI>();
        Scene.Select("Log Wall");
        EngineLoop.Frame();

        Assert.True(ui.TextControlSelectedPrefab.gameObject.activeSelf);
        Assert.Equal("Selected Prefab : Log Wall", ui.TextControlSelectedPrefab.text);
        Assert.Equal("5 x 原木", ui.Resources.text);
        Assert.Equal(new[] { 44 }, IconsShown(ui.BuildItemsImages));
        Assert.Equal("放置模式：Placement", ui.TextControlMode.text);
        Assert.Equal("校验行为：Mouse0", ui.TextInformationValidatePrefab.text);
        Assert.Equal("主动销毁模式:R", ui.TextInformationActiveDestructionMode.text);
        Assert.Equal("高级选择菜单：I", ui.TextInformationAdvancedSelectionMenu.text);
    }

    [Fact]
    public void AMenuKeepsTheLastMatchedCostForAnUnknownName()
    {
        EngineLoop.Frame();
        var ui = Object.FindObjectOfType<SimpleUI>();
        Scene.Select("Stone Wall");
        EngineLoop.Frame();
        Scene.Select("Wooden Ladder");
        EngineLoop.Frame();

        // Stone Wall is matched first, giving cost 3 x 石头 and icon 17; Wooden Ladder is not among
        // SimpleUI's names, so only the name label changes while the cost and icon stay those of
        // Stone Wall. The Wood menu, by contrast, knows Wooden Ladder (10 x 木板, icon 22) in the
        // theory below.
        Assert.Equal("Selected Prefab : Wooden Ladder", ui.TextControlSelectedPrefab.text);
        Assert.Equal("3 x 石头", ui.Resources.text);
        Assert.Equal(new[] { 17 }, IconsShown(ui.BuildItemsImages));
    }

    /// <summary>
    /// Each row gives the button prefix, the menu object's name as it stands, a first piece with
    /// its cost and icon index, and a second piece with its cost and icon, shown after an
    /// UpdateMenu press.
    /// </summary>
    [Theory]
    [InlineData("Furniture", "FurnitureBuildUI", "Wood Bed", "20 x 布料 , 20 x 木板", 1, "Ceiling Light", "5 x 金属", 11)]
    [InlineData("Survival", "SurvivaBuildUI", "Campfire", "2 x 原木", 0, "Raft", "5 x 原木, 5 x 木板s, 5 x 布料", 8)]
    [InlineData("Stone", "StoneBuildUi", "Stone Wall", "3 x 石头", 2, "Metal Door", "10 x 金属", 32)]
    [InlineData("Wood", "WoodBuildUI", "Log Wall", "5 x 原木", 0, "Wooden Ladder", "10 x 木板", 22)]
    public void BuildMenuShowsTheSelectedPiece(string button, string menu, string piece, string cost, int icon, string next, string nextCost, int nextIcon)
    {
        EngineLoop.Frame();
        // The menu is taken as the first MonoBehaviour on the named object; GetField reads only
        // public instance fields, so a renamed or non-public field gives null and the test fails
        // with a NullReferenceException.
        var ui = GameObject.Find(menu).GetComponent<MonoBehaviour>();
        Text Label(string field) => (Text)ui.GetType().GetField(field).GetValue(ui);
        var icons = (GameObject[])ui.GetType().GetField("BuildItemsImages").GetValue(ui);
        // Before any button press the menu shows no selection: the name label is off and the mode
        // reads None.
        Assert.False(Label("TextControlSelectedPrefab").gameObject.activeSelf);
        Assert.Equal("放置模式：None", Label("TextControlMode").text);

        Scene.Select(piece);
        // The labels are read straight after the click with no frame in between, so the click
        // alone must refresh them.
        Scene.Click(button + "LetsUpdate");
        Assert.Equal("Selected Prefab : " + piece, Label("TextControlSelectedPrefab").text);
        Assert.Equal(cost, Label("Resources").text);
        Assert.Equal(new[] { icon }, IconsShown(icons));
        Assert.Equal("放置模式：Placement", Label("TextControlMode").text);
        Assert.Equal("主动放置模式:B", Label("TextInformationActivePlacementMode").text);

        // Only the cost and icon are checked for the second piece; for the Survival row, Raft
        // lists three resources and shows icon 8.
        Scene.Select(next);
        Scene.Click(button + "UpdateMenu");
        Assert.Equal(nextCost, Label("Resources").text);
        Assert.Equal(new[] { nextIcon }, IconsShown(icons));
    }

    [Theory]
    [InlineData("Furniture", "FurnitureBuildUI", "Wood Bed", "20 x 布料 , 20 x 木板")]
    [InlineData("Survival", "SurvivaBuildUI", "Campfire", "2 x 原木")]
    [InlineData("Stone", "StoneBuildUi", "Stone Wall", "3 x 石头")]
    [InlineData("Wood", "WoodBuildUI", "Log Wall", "5 x 原木")]
    public void BuildMenuWokenBeforeThePlacementShowsItOnTheFirstPressAfter(string button, string menu, string piece, string cost)
    {
        // Placement is off during the first frame and the first UpdateMenu press, and
        // GameObject.Find skips inactive objects, so a lookup of it by name in that time finds
        // nothing.
        GameObject placement = GameObject.Find("Placement");
        placement.SetActive(false);
        EngineLoop.Frame();
        Scene.Click(button + "UpdateMenu");

        // Once Placement is back on, the first LetsUpdate press must still show the piece, its
        // cost and the Mouse0 hint.
        placement.SetActive(true);
        Scene.Select(piece);
        Scene.Click(button + "LetsUpdate");
        var ui = GameObject.Find(menu).GetComponent<MonoBehaviour>();
        Text Label(string field) => (Text)ui.GetType().GetField(field).GetValue(ui);
        Assert.Equal("Selected Prefab : " + piece, Label("TextControlSelectedPrefab").text);
        Assert.Equal(cost, Label("Resources").text);
        Assert.Equal("校验行为：Mouse0", Label("TextInformationValidatePrefab").text);
    }

    [Fact]
    public void SelectionMenuListsKnownItemsAndAClickSelects()
    {
        EngineLoop.Frame();
        // The selection panel exists only while the menu is open.
        Assert.Null(GameObject.Find("SelectionPanel"));

        EngineLoop.Tap(KeyCode.I);
        Assert.NotNull(GameObject.Find("SelectionPanel"));
        Assert.Equal(CursorLockMode.None, ControlFreak2.CFCursor.lockState);
        Assert.True(ControlFreak2.CFCursor.visible);
        Transform content = GameObject.Find("Content").transform;
        // Entries are the Content object's children, in order; only Wood Foundation and Campfire
        // are listed, and the second entry's icon sprite is checked by name.
        var entries = Enumerable.Range(0, content.childCount).Select(i => content.GetChild(i).GetComponent<UISelectionMenuSlot>()).ToArray();
        Assert.Equal(new[] { "Wood Foundation", "Campfire" }, entries.Select(e => e.Title.text));
        Assert.Equal("Campfire Icon", entries[1].Icon.sprite.name);

        // Clicking the Campfire entry's button selects it for SimpleUI and, after one frame,
        // closes the panel and locks and hides the cursor again.
        entries[1].Handle.onClick.Invoke();
        EngineLoop.Frame();
        Assert.Equal("Selected Prefab : Campfire", Object.FindObjectOfType<SimpleUI>().TextControlSelectedPrefab.text);
        Assert.Null(GameObject.Find("SelectionPanel"));
        Assert.Equal(CursorLockMode.Locked, ControlFreak2.CFCursor.lockState);
        Assert.False(ControlFreak2.CFCursor.visible);

        // Two taps open and then close the menu, leaving no panel.
        EngineLoop.Tap(KeyCode.I);
        EngineLoop.Tap(KeyCode.I);
        Assert.Null(GameObject.Find("SelectionPanel"));
    }
}
