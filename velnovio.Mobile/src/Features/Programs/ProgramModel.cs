using System;

namespace velnovio.Mobile.Features.Programs
{
    /// <summary>
    /// A tile of the programs menu: the job's first page model and the permission it needs.
    /// </summary>
    public class ProgramModel
    {
        public string Name { get; set; }
        public string IconSource { get; set; }
        public Type TargetType { get; set; }
        public object InitialPageModel { get; set; }
        public string RequiredPermission { get; set; }
        public int SortOrder { get; set; }
    }
}
