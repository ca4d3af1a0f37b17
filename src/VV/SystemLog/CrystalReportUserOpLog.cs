/*
 * Exposes one Crystal report layout, found by a fixed embedded resource name, as a typed class
 * whose properties reach its sections and parameter fields by position. It also provides a
 * companion component that hands out fresh copies of that report for callers that use report
 * caching. That component's CreateReport is the only place the report class is built here, and it
 * passes the component's own Site on to the new report. Every setter in both classes discards its
 * value, so the resource name and all cache settings are fixed in code.
 */
namespace VV.SystemLog {
    using System;
    using System.ComponentModel;
    using CrystalDecisions.Shared;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Typed view of the user operation log layout: each property is a thin index into the
    /// ReportDefinition or DataDefinition that ReportClass exposes, so no state is kept here.
    /// </summary>
    public class CrystalReportUserOpLog : ReportClass {

        public CrystalReportUserOpLog() {
        }

        /// <summary>
        /// ReportClass uses this name to find the layout among embedded resources, so renaming the
        /// .rpt file without changing this string breaks loading; the empty setter means assigning
        /// a new name has no effect.
        /// </summary>
        public override string ResourceName {
            get {
                return "CrystalReportUserOpLog.rpt";
            }
            set {
            }
        }

        /// <summary>
        /// Section1 to Section5 map to Sections[0] to Sections[4] purely by position, so adding,
        /// removing or reordering sections in the layout silently shifts which section each
        /// property returns, and any index past the end throws.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section Section1 {
            get {
                return this.ReportDefinition.Sections[0];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section Section2 {
            get {
                return this.ReportDefinition.Sections[1];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section Section3 {
            get {
                return this.ReportDefinition.Sections[2];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section Section4 {
            get {
                return this.ReportDefinition.Sections[3];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section Section5 {
            get {
                return this.ReportDefinition.Sections[4];
            }
        }

        /// <summary>
        /// Parameters are positional too: Parameter_Remarks reads ParameterFields[3], the fourth
        /// field, so if the layout's parameter order changes, values set through these properties
        /// land in the wrong field.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CenterDateTime {
            get {
                return this.DataDefinition.ParameterFields[0];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_User {
            get {
                return this.DataDefinition.ParameterFields[1];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Operation {
            get {
                return this.DataDefinition.ParameterFields[2];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Remarks {
            get {
                return this.DataDefinition.ParameterFields[3];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_UserOperationLog {
            get {
                return this.DataDefinition.ParameterFields[4];
            }
        }
    }

    /// <summary>
    /// Supplies the cache settings and report factory for CrystalReportUserOpLog through
    /// ICachedReport.
    /// </summary>
    [System.Drawing.ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedCrystalReportUserOpLog : Component, ICachedReport {

        public CachedCrystalReportUserOpLog() {
        }

        /// <summary>
        /// Always reports the layout as cacheable; the setter drops its value, so caching cannot be
        /// switched off by assignment.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            set {
            }
        }

        /// <summary>
        /// Fixed at false, so this report does not take on database logon details shared from
        /// elsewhere; assignments are ignored.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
            }
        }

        /// <summary>
        /// Uses the library's default timeout constant rather than a value of its own, and ignores
        /// assignments.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut {
            get {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }

        /// <summary>
        /// Builds a new report on every call, so callers never share one instance; copying Site
        /// keeps the new report in the same component container as this factory.
        /// </summary>
        public virtual ReportDocument CreateReport() {
            CrystalReportUserOpLog report = new CrystalReportUserOpLog();
            report.Site = this.Site;
            return report;
        }

        /// <summary>
        /// Returns null instead of building a key from the request, so nothing request-specific is
        /// added to the cache key here.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            return null;
        }
    }
}
