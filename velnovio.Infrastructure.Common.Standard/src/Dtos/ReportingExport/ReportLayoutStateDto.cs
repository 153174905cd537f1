/*
 * Models a named grid layout state: per-column settings and a list of sort entries.
 */
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.ReportingExport
{
    public class ReportLayoutStateDto
    {
        /// <summary>
        /// Creates an empty column list and State, but State.sort stays null until it is set.
        /// </summary>
        public ReportLayoutStateDto()
        {
            columnsConfig = new List<ColumnConfig>();
            state = new State();
        }
        /// <summary>
        /// One column's field, visibility, order position, title, width and optional link URL.
        /// </summary>
        public class ColumnConfig
        {
            public string field { get; set; }
            public bool isVisible { get; set; }
            public int orderIndex { get; set; }
            public string title { get; set; }
            public int width { get; set; }
            public string linkUrl { get; set; }
        }

        /// <summary>
        /// Each sort entry holds a direction string and the field it sorts by.
        /// </summary>
        public class Sort
        {
            public string dir { get; set; }
            public string field { get; set; }
        }

        public class State
        {
            public List<Sort> sort { get; set; }
        }

        public List<ColumnConfig> columnsConfig { get; set; }
        public string name { get; set; }
        public State state { get; set; }
    }
}
