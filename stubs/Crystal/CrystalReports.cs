// Plain stand-in for the Crystal Reports runtime (namespaces CrystalDecisions.*), a report engine
// and renderer that no package registry serves and that is not rebuilt here. It holds only what
// VV's three report classes (SystemLog/CrystalReport*.cs) and their cache wrappers use, so that
// they compile and run: a report names its layout, and keeps the sections and parameter fields
// that a loaded layout would give. This stand-in loads no layout and renders nothing, so both
// stay empty.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace CrystalDecisions.Shared
{
    /// <summary>A parameter field of a report layout.</summary>
    public interface IParameterField
    {
    }

    /// <summary>The options of a report export (the callers name the type only).</summary>
    public class ExportOptions
    {
    }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    using CrystalDecisions.Shared;

    /// <summary>A band of a report layout.</summary>
    public class Section
    {
    }

    public class ReportDefinition
    {
        public Collection<Section> Sections { get; } = new Collection<Section>();
    }

    public class DataDefinition
    {
        public Collection<IParameterField> ParameterFields { get; } = new Collection<IParameterField>();
    }

    /// <summary>A report: its layout's sections and parameter fields. A component, so it has a Site.</summary>
    public class ReportDocument : Component
    {
        public ReportDefinition ReportDefinition { get; } = new ReportDefinition();

        public DataDefinition DataDefinition { get; } = new DataDefinition();
    }

    /// <summary>A report whose layout is an embedded resource of the given name.</summary>
    public class ReportClass : ReportDocument
    {
        public virtual string ResourceName { get; set; }
    }
}

namespace CrystalDecisions.ReportSource
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>The request a cached report is asked for.</summary>
    public class RequestContext
    {
    }

    /// <summary>A report source that a viewer may cache: how long, and under which key.</summary>
    public interface ICachedReport
    {
        bool IsCacheable { get; set; }

        bool ShareDBLogonInfo { get; set; }

        TimeSpan CacheTimeOut { get; set; }

        ReportDocument CreateReport();

        string GetCustomizedCacheKey(RequestContext request);
    }

    public static class CachedReportConstants
    {
        /// <summary>This stand-in's own default: ten minutes.</summary>
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromMinutes(10);
    }
}
