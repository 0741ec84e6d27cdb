/*
 * Serializable bundle that groups one record and one group object with lists of project, unit,
 * field, pot and main-content models, so the whole set travels as a single payload through
 * DataContractSerializer.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace EvteTo.Library
{
    /// <summary>
    /// The contract namespace is part of the serialized XML, and a reader must use the same one.
    /// With no Order set, members serialize alphabetically: AboutUnit, Build, Field, Group, Pot,
    /// ProjectContent, Record.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/BADataExport")]
    public class BADataExport
    {
        private Model.T_Record_Info record;
        [DataMember]
        public Model.T_Record_Info Record
        {
            get { return record; }
            set { record = value; }
        }
        /// <summary>
        /// The list members may be null; nothing in this class creates them.
        /// </summary>
        private List<Model.T_Project_Info> build;
        [DataMember]
        public List<Model.T_Project_Info> Build
        {
            get { return build; }
            set { build = value; }
        }
        private List<Model.T_About_Units> aboutUnit;
        [DataMember]
        public List<Model.T_About_Units> AboutUnit
        {
            get { return aboutUnit; }
            set { aboutUnit = value; }
        }
        private List<Model.T_Field_Info> field;
        [DataMember]
        public List<Model.T_Field_Info> Field
        {
            get { return field; }
            set { field = value; }
        }
        private List<Model.T_Pot_Info> pot;
        [DataMember]
        public List<Model.T_Pot_Info> Pot
        {
            get { return pot; }
            set { pot = value; }
        }
        private List<Model.T_Project_Main_Content_Info> projectContent;
        [DataMember]
        public List<Model.T_Project_Main_Content_Info> ProjectContent
        {
            get { return projectContent; }
            set { projectContent = value; }
        }
        private Model.sys_Group group;
        [DataMember]
        public Model.sys_Group Group
        {
            get { return group; }
            set { group = value; }
        }
    }
}
