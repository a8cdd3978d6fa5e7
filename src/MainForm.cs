/*
 * Builds catalog entries for one item and writes them into a map's game data and text files. The
 * constructor loads Settings.xml from the current working directory and publishes the form through
 * Instance, which ItemDescription and its editors read. On Add, the placeholders in each XML
 * template are filled from the item in the property grid. The result is parsed into a node and
 * imported into the matching catalog file, which is created empty if absent, and the shared model
 * entry is added first and only once. String lines are then appended to two text files, and the
 * settings are written back when the form closes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace StarcraftItemCreator
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Each template is wrapped in Root so it parses as one document, and each placeholder is
        /// "ReplaceWith" plus an ItemDescription property name. ActorBase points its model at
        /// ItemBaseModel, the fixed id that ModelBase defines and CheckModels adds once for all
        /// items.
        /// </summary>
        private const string ActorBase = @"<Root><CActorUnit id=""ReplaceWithIDString"" parent=""GenericUnitStandard"" unitName=""ReplaceWithIDString""><Model value=""ItemBaseModel""/><BarOffset value=""40""/><BarWidth value=""36""/><GroupIcon><Image value=""ReplaceWithIcon""/></GroupIcon><UnitIcon value=""ReplaceWithIcon""/><Wireframe><Image value=""ReplaceWithIcon""/></Wireframe><StatusBarFlags index=""Shields"" value=""0""/><StatusBarFlags index=""Life"" value=""0""/><StatusBarFlags index=""Energy"" value=""0""/><StatusBarFlags index=""Cargo"" value=""0""/><StatusBarFlags index=""Progress"" value=""0""/><StatusBarFlags index=""Duration"" value=""0""/></CActorUnit></Root>";
        private const string ButtonBase = @"<Root><CButton id=""ReplaceWithIDString""><Icon value=""ReplaceWithIcon""/><TintRacially value=""ReplaceWithIconTint""/></CButton></Root>";
        private const string ItemBase = @"<Root><CItem id=""ReplaceWithIDString""><Face value=""ReplaceWithIDString""/><Class value=""ReplaceWithClass""/><EquipBehaviorArray value=""ReplaceWithIDString""/><EquipWeaponArray Link=""ReplaceWithIDString""/></CItem></Root>";
        private const string UnitBase = @"<Root><CUnit id=""ReplaceWithIDString""><DeathRevealRadius value=""0""/><DeathRevealDuration value=""0""/><FlagArray index=""Turnable"" value=""0""/><FlagArray index=""Movable"" value=""0""/><FlagArray index=""PreventDestroy"" value=""1""/><FlagArray index=""UseLineOfSight"" value=""1""/><FlagArray index=""KillCredit"" value=""0""/><FlagArray index=""Invulnerable"" value=""1""/><FlagArray index=""NoScore"" value=""1""/><FlagArray index=""Pawnable"" value=""1""/><PlaneArray index=""Ground"" value=""1""/><Collide index=""Ground"" value=""1""/><CostResource index=""Minerals"" value=""ReplaceWithMineralsCost""/><CostResource index=""Vespene"" value=""ReplaceWithGasCost""/><CostResource index=""Terrazine"" value=""ReplaceWithTerrazineCost""/><EditorCategories value=""ObjectType:Item,ObjectFamily:Storymode""/><Item value=""ReplaceWithIDString""/></CUnit></Root>";
        private const string ModelBase = @"<Root><CModelFoliage id=""ItemBaseModel""><Model value=""Assets\Doodads\Shapes\ShapeTreasureChestClosed\ShapeTreasureChestClosed.m3""/></CModelFoliage></Root>";

        /// <summary>
        /// Starts as defaults and is replaced whole when Settings.xml exists; a missing file leaves
        /// null folders, no classes and DefaultClass "Item".
        /// </summary>
        public Settings Settings = new Settings();

        public MainForm()
        {
            // Set before anything else, so that ItemDescription objects and grid editors created
            // later can reach the settings and dialogs.
            _Instance = this;
            var path = Path.Combine(Environment.CurrentDirectory, "Settings.xml");

            if (File.Exists(path))
            {
                using (var reader = new StreamReader(path))
                {
                    var ser = new System.Xml.Serialization.XmlSerializer(typeof(Settings));
                    Settings = (Settings)ser.Deserialize(reader);
                }
            }

            InitializeComponent();
        }

        private static MainForm _Instance;
        public static MainForm Instance
        {
            get
            {
                return _Instance;
            }
        }

        /// <summary>
        /// Replaces by plain substring, longer property names first, so "ReplaceWithIconTint" is
        /// replaced before "ReplaceWithIcon" can match inside it. Values are escaped for XML, so
        /// "&", "<" and quotes reach the catalogs as written. A null property value throws on
        /// ToString.
        /// </summary>
        private string ReplaceNames(string Input, ItemDescription Item)
        {
            var properties = typeof(ItemDescription).GetProperties().OrderByDescending(property => property.Name.Length);

            foreach (var property in properties)
            {
                // GetProperties also returns IDString, which the grid hides, so
                // "ReplaceWithIDString" is filled too; a placeholder with no matching property
                // stays as literal text. With Name "Iron Sword", every "ReplaceWithIDString"
                // becomes "IronSword".
                Input = Input.Replace(string.Format("ReplaceWith{0}", property.Name), System.Security.SecurityElement.Escape(property.GetValue(Item, null).ToString()));
            }

            return Input;
        }

        private XmlNode ConvertStringToXMLElement(string Input)
        {
            var doc = new XmlDocument();
            doc.LoadXml(Input);
            // Returns the template element itself, which still belongs to this temporary document;
            // that is why callers pass it through ImportNode before appending.
            return doc["Root"].ChildNodes[0];
        }

        private XmlNode GetElement(string Input)
        {
            // Reads the object the grid shows at call time, so every catalog written in one click
            // gets the same item values.
            return ConvertStringToXMLElement(ReplaceNames(Input, (ItemDescription)propertyGrid1.SelectedObject));
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            propertyGrid1.SelectedObject = new ItemDescription();
            // Mono scales the grid's inner view twice, which pushes the value buttons (the icon's
            // "...") out of sight; a change of the grid's size fits the view to it again.
            propertyGrid1.Width++;
            propertyGrid1.Width--;
        }

        /// <summary>
        /// The five catalog paths are rebuilt on each access, so a folder picked from the menu
        /// applies to the next Add.
        /// </summary>
        private string ActorData
        {
            get
            {
                return Path.Combine(Settings.GameDataDirectory, "ActorData.xml");
            }
        }

        private string ButtonData
        {
            get
            {
                return Path.Combine(Settings.GameDataDirectory, "ButtonData.xml");
            }
        }

        private string ItemData
        {
            get
            {
                return Path.Combine(Settings.GameDataDirectory, "ItemData.xml");
            }
        }

        private string UnitData
        {
            get
            {
                return Path.Combine(Settings.GameDataDirectory, "UnitData.xml");
            }
        }

        private string ModelData
        {
            get
            {
                return Path.Combine(Settings.GameDataDirectory, "ModelData.xml");
            }
        }

        private void CheckModels()
        {
            var doc = new XmlDocument();
            // Creates an empty catalog first, so a missing file loads as an empty Catalog.
            CheckIfXmlFileExists(ModelData);
            doc.Load(ModelData);

            var missing = true;

            foreach (XmlNode node in doc["Catalog"].ChildNodes)
            {
                // Only a top-level CModelFoliage whose first attribute is id="ItemBaseModel"
                // counts as present.
                if (node.Name == "CModelFoliage" && node.Attributes.Count > 0 && node.Attributes[0].Name == "id" && node.Attributes[0].Value == "ItemBaseModel")
                {
                    missing = false;
                }
            }

            // The file is saved only when the model entry was appended.
            if (missing)
            {
                doc["Catalog"].AppendChild(doc.ImportNode(GetElement(ModelBase), true));
                doc.Save(ModelData);
            }
        }

        private void CheckIfXmlFileExists(string FileName)
        {
            if (!File.Exists(FileName))
            {
                var doc = new XmlDocument();
                // An existing file is left untouched; a new one holds just an empty Catalog root
                // with a us-ascii declaration.
                doc.LoadXml("<?xml version=\"1.0\" encoding=\"us-ascii\"?><Catalog></Catalog>");
                doc.Save(FileName);
            }
        }

        /// <summary>
        /// All three folders and a name must be chosen before anything is written. Each catalog is
        /// loaded, appended to and saved on its own, so a failure part way leaves the earlier files
        /// already changed. Nothing checks for an existing id, so adding the same name twice creates
        /// duplicate entries and text lines.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // The folders are checked in the order GameData, Icon, Text, and only the first
            // missing one is reported.
            if (!string.IsNullOrEmpty(Settings.GameDataDirectory))
            {
                if (!string.IsNullOrEmpty(Settings.IconDirectory))
                {
                    if (!string.IsNullOrEmpty(Settings.TextDirectory))
                    {
                        var item = (ItemDescription)propertyGrid1.SelectedObject;

                        if (string.IsNullOrEmpty(item.IDString))
                        {
                            MessageBox.Show("Please enter item name");
                            return;
                        }

                        // Runs first so that the model entry the actor template refers to is in
                        // ModelData before the new actor is written.
                        CheckModels();

                        var unitdoc = new XmlDocument();
                        CheckIfXmlFileExists(UnitData);
                        unitdoc.Load(UnitData);

                        unitdoc["Catalog"].AppendChild(unitdoc.ImportNode(GetElement(UnitBase), true));

                        unitdoc.Save(UnitData);

                        var actordoc = new XmlDocument();
                        CheckIfXmlFileExists(ActorData);
                        actordoc.Load(ActorData);

                        actordoc["Catalog"].AppendChild(actordoc.ImportNode(GetElement(ActorBase), true));

                        actordoc.Save(ActorData);

                        var buttondoc = new XmlDocument();
                        CheckIfXmlFileExists(ButtonData);
                        buttondoc.Load(ButtonData);

                        buttondoc["Catalog"].AppendChild(buttondoc.ImportNode(GetElement(ButtonBase), true));

                        buttondoc.Save(ButtonData);

                        var itemdoc = new XmlDocument();
                        CheckIfXmlFileExists(ItemData);
                        itemdoc.Load(ItemData);

                        itemdoc["Catalog"].AppendChild(itemdoc.ImportNode(GetElement(ItemBase), true));

                        itemdoc.Save(ItemData);

                        // Opened in append mode, so the file is created if absent and earlier
                        // lines stay. Values are written unescaped as one key=value line each,
                        // such as "Button/Name/IronSword=Iron Sword".
                        using (var writer = new StreamWriter(Path.Combine(Settings.TextDirectory, "GameStrings.txt"), true))
                        {
                            writer.WriteLine(string.Format("Button/Name/{0}={1}", item.IDString, item.Name));
                            writer.WriteLine(string.Format("Unit/Name/{0}={1}", item.IDString, item.Name));
                            writer.WriteLine(string.Format("Button/Tooltip/{0}={1}", item.IDString, item.Description));
                        }

                        // Prefix goes to four editor-prefix keys and Name to the Item name key,
                        // all under the same IDString.
                        using (var writer = new StreamWriter(Path.Combine(Settings.TextDirectory, "ObjectStrings.txt"), true))
                        {
                            writer.WriteLine(string.Format("Actor/EditorPrefix/{0}={1}", item.IDString, item.Prefix));
                            writer.WriteLine(string.Format("Unit/EditorPrefix/{0}={1}", item.IDString, item.Prefix));
                            writer.WriteLine(string.Format("Button/EditorPrefix/{0}={1}", item.IDString, item.Prefix));
                            writer.WriteLine(string.Format("Item/EditorPrefix/{0}={1}", item.IDString, item.Prefix));
                            writer.WriteLine(string.Format("Item/Name/{0}={1}", item.IDString, item.Name));
                        }


                    }
                    else
                    {
                        MessageBox.Show("Please choose Text directory (file menu)");
                    }
                }
                else
                {
                    MessageBox.Show("Please choose Icon directory (file menu)");
                }
            }
            else
            {
                MessageBox.Show("Please choose GameData directory (file menu)");
            }
        }

        private void openMapDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GameDataDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // A cancelled dialog keeps the previous folder, and the choice reaches
                // Settings.xml only when the form closes.
                Settings.GameDataDirectory = GameDataDialog.SelectedPath;
            }
        }

        private void openIconsDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (IconDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Stored as the image editor's start folder and as the base for the path trimming
                // it does.
                Settings.IconDirectory = IconDialog.SelectedPath;
            }
        }

        private void openStringsDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (OpenStringsDirectory.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The text folder receives GameStrings.txt and ObjectStrings.txt on Add.
                Settings.TextDirectory = OpenStringsDirectory.SelectedPath;
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            var path = Path.Combine(Environment.CurrentDirectory, "Settings.xml");
            // Overwrites Settings.xml in the current working directory with the in-memory
            // settings, including an "Item" class the class converter may have added.
            using (var writer = new StreamWriter(path))
            {
                var ser = new System.Xml.Serialization.XmlSerializer(typeof(Settings));
                var ns = new System.Xml.Serialization.XmlSerializerNamespaces();

                // The empty prefix-namespace pair keeps the serializer from adding xsi and xsd
                // namespace declarations to the root element.
                ns.Add("", "");

                ser.Serialize(writer, Settings, ns);
            }
        }

        private void addNewItemClassToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing the form rewrites Settings.xml from memory, so hand edits made while the
            // program runs are overwritten; they take effect only when the file is edited with the
            // program closed.
            MessageBox.Show("To add new class open Settings.xml located in executable directory with notepad,\nand add line <string>YourClassName</string> in tag <Classes>.\nNOTE: Don't remove default 'Item' class!\nYou can edit default class by editing field 'DefaultClass'.\nTo reset settings remove file.");
        }

    }
}
