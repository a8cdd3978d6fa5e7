/*
 * Tests drive MainForm through its own controls, each in a fresh temporary folder that is also
 * made the current directory, so a relative "Settings.xml" and every written catalog land there
 * and are deleted afterwards. xUnit builds a new instance per test, so the constructor and Dispose
 * wrap each test on its own. A test calls Start to show the form and ChooseFolders to point its
 * settings at subfolders. It then edits the ItemDescription held by the PropertyGrid and presses
 * the form's single Button through Add. Assertions read back the XML catalogs and string text
 * files. Modal windows are closed by a WinForms Timer, whose ticks run inside the modal message
 * loop.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using StarcraftItemCreator;
using Xunit;

public class MainFormTests : IDisposable
{
    /// <summary>
    /// A random name under the temp path keeps tests from sharing files.
    /// </summary>
    private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    /// <summary>
    /// Captured before the constructor switches directories, so Dispose can restore it.
    /// </summary>
    private readonly string oldDirectory = Environment.CurrentDirectory;
    private MainForm form;

    public MainFormTests()
    {
        Directory.CreateDirectory(folder);
        Environment.CurrentDirectory = folder;
    }

    public void Dispose()
    {
        form?.Dispose();
        // The previous directory is restored before the folder is deleted, so the folder is no
        // longer the current directory when it is removed.
        Environment.CurrentDirectory = oldDirectory;
        Directory.Delete(folder, true);
    }

    private string Dir(string name)
    {
        // CreateDirectory returns an existing folder as is, so calling Dir twice with one name is
        // harmless; the result is an absolute path.
        return Directory.CreateDirectory(Path.Combine(folder, name)).FullName;
    }

    private void Start()
    {
        form = new MainForm();
        form.Show();
    }

    private T Control<T>() where T : Control
    {
        // Single throws unless the form has exactly one direct child control of type T, so these
        // tests rely on one grid, one button and one rich text box.
        return form.Controls.OfType<T>().Single();
    }

    private ItemDescription Item
    {
        get { return (ItemDescription)Control<PropertyGrid>().SelectedObject; }
    }

    private void ChooseFolders()
    {
        form.Settings.GameDataDirectory = Dir("GameData");
        form.Settings.IconDirectory = Dir("Icons");
        form.Settings.TextDirectory = Dir("Strings");
    }

    /// <summary>
    /// Sets the name on the grid's item, then clicks the form's only button.
    /// </summary>
    private void Add(string name = "Magic Sword")
    {
        Item.Name = name;
        Control<Button>().PerformClick();
    }

    private XmlDocument Catalog(string file)
    {
        var doc = new XmlDocument();
        // Reads from the GameData subfolder, so ChooseFolders must have run first.
        doc.Load(Path.Combine(folder, "GameData", file));
        return doc;
    }

    [Fact]
    public void StartReadsClassesFromSettings()
    {
        // Two classes are configured, and the expected dropdown lists them with "Item" appended
        // last.
        File.WriteAllText("Settings.xml", "<Settings><DefaultClass>Weapon</DefaultClass><Classes><string>Weapon</string><string>Armor</string></Classes></Settings>");
        Start();

        Assert.Equal("Weapon", Item.Class);
        // The Class property's TypeConverter supplies the dropdown's values.
        var classes = TypeDescriptor.GetProperties(Item)["Class"].Converter.GetStandardValues();
        Assert.Equal(new[] { "Weapon", "Armor", "Item" }, classes.Cast<string>());
        Assert.NotEmpty(Control<RichTextBox>().Text);
    }

    [Fact]
    public void AddWritesCatalogsAndStrings()
    {
        Start();
        ChooseFolders();
        Item.Description = "Sharp";
        Add();
        Add("Shield");
        Add("Salt & <Pepper>");

        // The id is the name with its space removed: "Magic Sword" becomes "MagicSword".
        Assert.NotNull(Catalog("UnitData.xml").SelectSingleNode("/Catalog/CUnit[@id='MagicSword']/Item[@value='MagicSword']"));
        Assert.NotNull(Catalog("ActorData.xml").SelectSingleNode("/Catalog/CActorUnit[@id='MagicSword']/Model[@value='ItemBaseModel']"));
        Assert.NotNull(Catalog("ButtonData.xml").SelectSingleNode("/Catalog/CButton[@id='MagicSword']"));
        Assert.NotNull(Catalog("ItemData.xml").SelectSingleNode("/Catalog/CItem[@id='MagicSword']/Class[@value='Item']"));
        // Three Adds leave three CUnit entries, so later items are appended to the file rather
        // than replacing it.
        Assert.Equal(3, Catalog("UnitData.xml").SelectNodes("/Catalog/CUnit").Count);
        // The id keeps "&" and "<", and XmlDocument.Load parses the file, so those characters are
        // written escaped.
        Assert.NotNull(Catalog("ItemData.xml").SelectSingleNode("/Catalog/CItem[@id='Salt&<Pepper>']"));
        // After three Adds, only one shared ItemBaseModel entry exists.
        Assert.Equal(1, Catalog("ModelData.xml").SelectNodes("/Catalog/CModelFoliage[@id='ItemBaseModel']").Count);
        var gameStrings = File.ReadAllLines(Path.Combine(folder, "Strings", "GameStrings.txt"));
        Assert.Contains("Button/Name/MagicSword=Magic Sword", gameStrings);
        Assert.Contains("Button/Tooltip/MagicSword=Sharp", gameStrings);
        var objectStrings = File.ReadAllLines(Path.Combine(folder, "Strings", "ObjectStrings.txt"));
        Assert.Contains("Item/EditorPrefix/MagicSword=Item -", objectStrings);
        Assert.Contains("Item/Name/Shield=Shield", objectStrings);
    }

    [Fact]
    public void AddWithoutStringsFolderShowsMessageAndWritesNothing()
    {
        Start();
        ChooseFolders();
        form.Settings.TextDirectory = null;
        Form message = null;
        // Every 100 ms, the tick closes any open form other than the main one, which ends the
        // message box that Add blocks on.
        var timer = new Timer { Interval = 100 };
        timer.Tick += (sender, e) =>
        {
            message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
            message?.Close();
        };
        timer.Start();
        Add();
        timer.Stop();

        Assert.NotNull(message);
        // GetFiles counts files only, so folders made by ChooseFolders don't fail this.
        Assert.Empty(Directory.GetFiles(folder, "*", SearchOption.AllDirectories));
    }

    [Fact]
    public void AddWritesIconTintAndIconPath()
    {
        Start();
        ChooseFolders();
        Item.Icon = @"\Icons\sword.dds";
        Item.IconTint = 1;
        Add();

        var button = Catalog("ButtonData.xml");
        Assert.NotNull(button.SelectSingleNode("/Catalog/CButton/TintRacially[@value='1']"));
        Assert.NotNull(button.SelectSingleNode(@"/Catalog/CButton/Icon[@value='\Icons\sword.dds']"));
        // The icon path appears on three nodes in the actor catalog.
        Assert.Equal(3, Catalog("ActorData.xml").SelectNodes(@"//*[@value='\Icons\sword.dds']").Count);
    }

    [Fact]
    public void AddWritesCosts()
    {
        Start();
        ChooseFolders();
        Item.MineralsCost = 100;
        Item.GasCost = 50;
        Item.TerrazineCost = 7;
        Add();

        var unit = Catalog("UnitData.xml");
        Assert.NotNull(unit.SelectSingleNode("/Catalog/CUnit/CostResource[@index='Minerals'][@value='100']"));
        // GasCost is written under the index "Vespene".
        Assert.NotNull(unit.SelectSingleNode("/Catalog/CUnit/CostResource[@index='Vespene'][@value='50']"));
        Assert.NotNull(unit.SelectSingleNode("/Catalog/CUnit/CostResource[@index='Terrazine'][@value='7']"));
    }

    [Fact]
    public void GridShowsIconRowsAndTheirButtons()
    {
        Start();
        var grid = Control<PropertyGrid>();
        var root = grid.SelectedGridItem;
        // Climbs from the selected row to the grid's root item.
        while (root.Parent != null)
        {
            root = root.Parent;
        }
        // The root's children are categories, and their children are the property rows.
        var rows = root.GridItems.Cast<GridItem>().SelectMany(category => category.GridItems.Cast<GridItem>()).Select(row => row.Label);

        Assert.Contains("Icon", rows);
        Assert.Contains("IconTint", rows);
        // The rows' value buttons (the icon's "...") lie inside the grid's parts.
        var views = grid.Controls.Cast<Control>().SelectMany(part => part.Controls.Cast<Control>());
        Assert.All(views, view => Assert.True(view.Right <= view.Parent.ClientSize.Width));

        // The "..." editor, before the icon folder is chosen, keeps the chosen file's whole path.
        var icon = Path.Combine(Dir("Icons"), "sword.dds");
        File.WriteAllText(icon, "");
        form.OpenImageDialog.FileName = icon;
        var timer = new Timer { Interval = 100 };
        // Presses the AcceptButton of any other open form. The null-conditionals let ticks pass
        // harmlessly while no such form is shown.
        timer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form)?.AcceptButton?.PerformClick();
        timer.Start();
        var editor = (UITypeEditor)TypeDescriptor.GetProperties(Item)["Icon"].GetEditor(typeof(UITypeEditor));
        // Called with no context or service provider and an empty starting value.
        var chosen = editor.EditValue(null, null, "");
        timer.Stop();
        Assert.Equal(icon, chosen);
    }

    [Fact]
    public void ClosingSavesFoldersForNextStart()
    {
        Start();
        ChooseFolders();
        // Closing saves the folder settings, and the second Start builds a new form that reads
        // them back.
        form.Close();
        Start();

        Assert.Equal(Path.Combine(folder, "GameData"), form.Settings.GameDataDirectory);
        Assert.Equal(Path.Combine(folder, "Icons"), form.Settings.IconDirectory);
        Assert.Equal(Path.Combine(folder, "Strings"), form.Settings.TextDirectory);
    }
}
