/*
 * Holds one item's editable values for the form's PropertyGrid, where the Category attributes
 * group them and the two nested helpers supply the icon file picker and the class drop-down.
 * MainForm substitutes every public property, IDString included, into its XML templates. The
 * constructor and both helpers read MainForm.Instance, so the form must already be constructed
 * when an instance is created or edited.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms;

namespace StarcraftItemCreator
{
    public class ItemDescription
    {
        public ItemDescription()
        {
            Name = "";
            Icon = "";
            // Taken once from the settings at construction, so changing DefaultClass later leaves
            // existing items as they are.
            Class = MainForm.Instance.Settings.DefaultClass;
            Prefix = "Item -";
            Description = "";
        }

        [TypeConverter(typeof(ClassConverter))]
        [Category("Main")]
        public string Class { get; set; }

        [Browsable(false)]
        public string IDString
        {
            get
            {
                // Only spaces are removed: "Iron Sword" gives "IronSword", and an empty or
                // all-space name gives "", which the Add button refuses.
                return Name.Replace(" ", "");
            }
        }

        [Category("Main")]
        public string Name { get; set; }

        [Category("Main")]
        public string Description { get; set; }

        [Category("Main")]
        public string Prefix { get; set; }

        [Editor(typeof(ImageEditor), typeof(UITypeEditor))]
        [Category("Item Icon")]
        public string Icon { get; set; }

        [Category("Item Icon")]
        [Description("1 if icon should be tinted by race, or 0 if not")]
        public int IconTint { get; set; }

        [Category("Costs")]
        public int MineralsCost { get; set; }

        [Category("Costs")]
        public int GasCost { get; set; }

        [Category("Costs")]
        public int TerrazineCost { get; set; }

        private class ImageEditor : UITypeEditor
        {
            /// <summary>
            /// Modal makes the grid show a "..." button that calls EditValue.
            /// </summary>
            public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
            {
                return UITypeEditorEditStyle.Modal;
            }

            public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
            {
                MainForm.Instance.OpenImageDialog.InitialDirectory = MainForm.Instance.Settings.IconDirectory;
                if (MainForm.Instance.OpenImageDialog.ShowDialog() == DialogResult.OK)
                {
                    var path = MainForm.Instance.OpenImageDialog.FileName;
                    // With no icon folder chosen yet, there is no parent path to strip.
                    if (string.IsNullOrEmpty(MainForm.Instance.Settings.IconDirectory))
                    {
                        return path;
                    }

                    // Strips the icon folder's parent from the chosen path: with IconDirectory
                    // "C:\Map\Assets" and file "C:\Map\Assets\a.dds", the parent is "C:\Map" and
                    // the result is "\Assets\a.dds".
                    return path.Replace(Path.GetDirectoryName(MainForm.Instance.Settings.IconDirectory), "");
                }

                // A cancelled dialog keeps the current value.
                return value;
            }
        }

        public class ClassConverter : StringConverter
        {
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Puts "Item" back into the shared settings list if it is missing, so it is
                // offered here and is saved with the settings on close.
                if (MainForm.Instance.Settings.Classes.Find(n => n == "Item") == null)
                {
                    MainForm.Instance.Settings.Classes.Add("Item");
                }

                return new StandardValuesCollection(MainForm.Instance.Settings.Classes.ToArray());
            }
        }
    }
}
