/*
 * Checks the embedded resources by reflection over the program's assembly. It confirms that every
 * generated resource class returns a value for each property, that values the code parses have the
 * expected form, and that each listed form's designer resources load as the right picture type.
 * Missing entries are gathered into a list that is asserted empty at the end, so one run reports
 * all of them rather than stopping at the first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using Xunit;

namespace Elements.Tests
{
    /// <summary>
    /// Every text and picture the program shows comes from embedded resources; a missing .resx or
    /// key only shows up at run time as MissingManifestResourceException or a null text.
    /// </summary>
    public class ResourceTests
    {
        /// <summary>
        /// The program's own assembly, found through one of its forms.
        /// </summary>
        private static readonly Assembly TCalc = typeof(FormElemPanels).Assembly;

        [Fact]
        public void EveryResourceClassHasAValueForEveryKey()
        {
            const BindingFlags all = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            // A resource class is any type with a static ResourceManager property of that type;
            // the ?. skips types that have no such property.
            var classes = TCalc.GetTypes()
                .Where(t => t.GetProperty("ResourceManager", all)?.PropertyType == typeof(ResourceManager))
                .ToList();
            // Guards against a filter that matches nothing: two known classes must be among those
            // found.
            Assert.Contains(classes, t => t.FullName == "Elements.ResDetType");
            Assert.Contains(classes, t => t.FullName == "Elements.Properties.Resources");

            var missing = new List<string>();
            foreach (var type in classes)
                foreach (var prop in type.GetProperties(all))
                {
                    // These two properties are the class's machinery, not resource keys.
                    if (prop.Name == "ResourceManager" || prop.Name == "Culture")
                        continue;
                    // GetValue(null) runs the static getter. A missing key gives null; a missing
                    // .resx throws MissingManifestResourceException and fails the test at this
                    // point.
                    if (prop.GetValue(null) == null)
                        missing.Add(type.Name + "." + prop.Name);
                }
            Assert.Empty(missing);
        }

        [Fact]
        public void ValuesTheCodeParsesHaveTheirForm()
        {
            // Program.cs parses the release date as hexadecimal for the licence check.
            string release = ResourceText("Elements.Properties.Resources", "ReleaseDate");
            // The release date must parse as hexadecimal into a uint.
            Assert.True(uint.TryParse(release, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out _));

            // Saved projects hold "$" + the upper-cased class name, read back by comparing the
            // lower-cased text with these values.
            foreach (var name in new[] { "pipe", "elbow", "reducer", "tee", "end" })
                Assert.Equal(name, ResourceText("Elements.ResDetType", name));
            // Callers test the detail with Contains, so "unknown" must not hide a real type.
            string unkn = ResourceText("Elements.ResDetType", "unkn");
            // Fails if any of the five type names is a substring of the unknown-type text.
            Assert.DoesNotContain(new[] { "pipe", "elbow", "reducer", "tee", "end" }, unkn.Contains);
        }

        [Fact]
        public void EveryFormFindsItsDesignerResources()
        {
            var forms = new Dictionary<string, string[]>
            {
                ["Elements.FormElemPanels"] = new[] { "$this.Icon", "Addbutton.BackgroundImage",
                    "AllFiltercheckBox.BackgroundImage", "Calcbutton.BackgroundImage",
                    "LastRepbutton.BackgroundImage", "Loadbutton.BackgroundImage", "Savebutton.BackgroundImage",
                    "aboutbutton.BackgroundImage", "button2.BackgroundImage", "buttonShowGrid.BackgroundImage",
                    "optionbutton.BackgroundImage", "debugpic.Image", "warpic.Image" },
                ["Elements.FormAddMaterial"] = new[] { "addcolbutton.BackgroundImage", "adrobutton.BackgroundImage",
                    "delcolbutton.BackgroundImage", "delrobutton.BackgroundImage" },
                ["Elements.FormDetailMenu"] = new[] { "$this.Icon" },
                ["Elements.ElementsDBClasses.FormElementDBViewer"] = new[] { "AllFiltercheckBox.BackgroundImage",
                    "OpenFileDialButton.BackgroundImage" },
                ["Elements.CsvParser"] = new[] { "$this.Icon", "buttonAddMat.BackgroundImage" },
            };
            var missing = new List<string>();
            foreach (var form in forms)
            {
                // GetType with true throws on a mistyped form name; ComponentResourceManager reads
                // the .resx named after that type.
                var resources = new ComponentResourceManager(TCalc.GetType(form.Key, true));
                foreach (var key in form.Value)
                {
                    object value = resources.GetObject(key);
                    // $this.Icon must be an Icon and every other key an Image; a null value fails
                    // as well, since is gives false for null.
                    bool fits = key == "$this.Icon" ? value is System.Drawing.Icon : value is System.Drawing.Image;
                    if (!fits)
                        missing.Add(form.Key + ": " + key);
                }
            }
            Assert.Empty(missing);
        }

        private static string ResourceText(string baseName, string key)
        {
            // GetString returns null for a missing key, which fails the asserts that use it.
            return new ResourceManager(baseName, TCalc).GetString(key);
        }
    }
}
