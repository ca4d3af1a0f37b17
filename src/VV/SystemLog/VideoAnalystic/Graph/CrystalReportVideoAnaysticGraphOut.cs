/*
 * Exposes the outgoing variant of the video analysis graph as a typed report class, paired with a
 * caching component that makes a new copy per request. Apart from class and resource names, it
 * matches the graph report beside it member for member: nine sections and seventeen parameter
 * fields, all read by position. A layout change made to one .rpt file therefore usually needs
 * checking against the other, because these properties assume the same order in both. The report
 * finds its layout through a fixed embedded resource name, and every setter here ignores its
 * value.
 */
namespace VV.SystemLog.VideoAnalystic.Graph {
    using System;
    using System.ComponentModel;
    using CrystalDecisions.Shared;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Holds no state; every property reads the loaded report's definition by index on each access.
    /// </summary>
    public class CrystalReportVideoAnaysticGraphOut : ReportClass {

        public CrystalReportVideoAnaysticGraphOut() {
        }

        /// <summary>
        /// Must match the embedded .rpt name exactly; this string is the only thing that separates
        /// this layout from the graph report, and the empty setter keeps it fixed.
        /// </summary>
        public override string ResourceName {
            get {
                return "CrystalReportVideoAnaysticGraphOut.rpt";
            }
            set {
            }
        }

        /// <summary>
        /// Sections are positional: Section1 is Sections[0], while Section2 is Sections[2] because
        /// ReportHeaderSection1 takes index 1.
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
        public Section ReportHeaderSection1 {
            get {
                return this.ReportDefinition.Sections[1];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section Section2 {
            get {
                return this.ReportDefinition.Sections[2];
            }
        }

        /// <summary>
        /// Named and numbered section properties interleave, so check the index rather than
        /// trusting the name when choosing a section.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection1 {
            get {
                return this.ReportDefinition.Sections[3];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection1 {
            get {
                return this.ReportDefinition.Sections[4];
            }
        }

        /// <summary>
        /// Section3 reads Sections[5], the sixth section, between the group header at 4 and the
        /// group footer at 6.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section Section3 {
            get {
                return this.ReportDefinition.Sections[5];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection1 {
            get {
                return this.ReportDefinition.Sections[6];
            }
        }

        /// <summary>
        /// The last two sections sit at indexes 7 and 8; a layout with fewer than nine sections
        /// makes these throw.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section Section4 {
            get {
                return this.ReportDefinition.Sections[7];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section Section5 {
            get {
                return this.ReportDefinition.Sections[8];
            }
        }

        /// <summary>
        /// Indexes 0 to 7 form the main parameter group; a value set through one of these
        /// properties goes to whatever field currently sits at that position.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_TitleboxDayMainTitle1 {
            get {
                return this.DataDefinition.ParameterFields[0];
            }
        }

        /// <summary>
        /// In at 1 and Out at 2 are told apart only by position, so reordering them in the layout
        /// would swap callers' values silently.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_In {
            get {
                return this.DataDefinition.ParameterFields[1];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Out {
            get {
                return this.DataDefinition.ParameterFields[2];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Date {
            get {
                return this.DataDefinition.ParameterFields[3];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Count {
            get {
                return this.DataDefinition.ParameterFields[4];
            }
        }

        /// <summary>
        /// TitleLast at 5 and TitleNext at 6 must keep this order for callers that set them by
        /// property.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_TitleLast {
            get {
                return this.DataDefinition.ParameterFields[5];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_TitleNext {
            get {
                return this.DataDefinition.ParameterFields[6];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_SiteCamName {
            get {
                return this.DataDefinition.ParameterFields[7];
            }
        }

        /// <summary>
        /// Indexes 8 to 14 repeat the main names with a subre_Pm_ prefix, each at its counterpart's
        /// index plus 8; for example, subre_Pm_Count at 12 mirrors Count at 4.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_subre_Pm_TitleboxDayMainTitle1 {
            get {
                return this.DataDefinition.ParameterFields[8];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_subre_Pm_In {
            get {
                return this.DataDefinition.ParameterFields[9];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_subre_Pm_Out {
            get {
                return this.DataDefinition.ParameterFields[10];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_subre_Pm_Date {
            get {
                return this.DataDefinition.ParameterFields[11];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_subre_Pm_Count {
            get {
                return this.DataDefinition.ParameterFields[12];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_subre_Pm_TitleLast {
            get {
                return this.DataDefinition.ParameterFields[13];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_subre_Pm_TitleNext {
            get {
                return this.DataDefinition.ParameterFields[14];
            }
        }

        /// <summary>
        /// The extra ID field at 15 has no main counterpart, which pushes subre_Pm_SiteCamName to
        /// 16 instead of 15.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_subre_Pm_DataTableVideoAnalysticID {
            get {
                return this.DataDefinition.ParameterFields[15];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_subre_Pm_SiteCamName {
            get {
                return this.DataDefinition.ParameterFields[16];
            }
        }
    }

    /// <summary>
    /// Supplies cache settings and a report factory for CrystalReportVideoAnaysticGraphOut through
    /// ICachedReport.
    /// </summary>
    [System.Drawing.ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedCrystalReportVideoAnaysticGraphOut : Component, ICachedReport {

        public CachedCrystalReportVideoAnaysticGraphOut() {
        }

        /// <summary>
        /// Always cacheable; assignments are dropped.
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
        /// Fixed at false, so shared database logon details are not applied; the setter does
        /// nothing.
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
        /// Uses the library's default timeout constant and ignores assignments.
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
        /// Returns a new report each call with this component's Site copied across, so callers
        /// never share an instance.
        /// </summary>
        public virtual ReportDocument CreateReport() {
            CrystalReportVideoAnaysticGraphOut report = new CrystalReportVideoAnaysticGraphOut();
            report.Site = this.Site;
            return report;
        }

        /// <summary>
        /// Returns null instead of a key taken from the request, so nothing request-specific is
        /// added to the cache key.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            return null;
        }
    }
}
