/*
 * Wraps a list of AbstrElement items so the XML serializer writes and reads it as a proj element
 * with AbstrElement children; getList and setList give internal code access to the same property.
 */
using System;
using System.Xml.Serialization;

namespace Elements
{
    [Serializable]
    public class Project
    {
        /// <summary>
        /// The serializer needs a parameterless constructor; proj stays null until it is set.
        /// </summary>
        public Project() { 
        }

        public Project(SortSearchibleBindlist<AbstrElement> val) {
            proj = new SortSearchibleBindlist<AbstrElement>();
            // The new list made above is replaced at once, so proj holds val as passed.
            proj = val;
        }

        /// <summary>
        /// Класс-прокладка для сериализации и десериализации коллекции объектов
        /// </summary>
        [XmlArray("proj")]
        [XmlArrayItem(typeof(AbstrElement), ElementName = "AbstrElement")]
        public SortSearchibleBindlist<AbstrElement> proj { get; set; }

        internal SortSearchibleBindlist<AbstrElement> getList() {
            return proj;
        }

        internal void setList(SortSearchibleBindlist<AbstrElement> val) {
            proj = val;
        }
    }
}
