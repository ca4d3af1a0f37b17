/*
 * Exposes a video analysis graph layout as a typed report class whose properties reach nine
 * sections and seventeen parameter fields by position. It is paired with a caching component that
 * hands out a new copy of the report on each request. The report finds its layout through a fixed
 * embedded resource name. Parameter positions 8 to 16 repeat the names at 0 to 7 with a subre_Pm_
 * prefix and add one ID field, so both groups must stay in the order the layout defines. Every
 * setter here discards its value.
 */
namespace VV.SystemLog.VideoAnalystic.Graph {
    using System;
    using System.ComponentModel;
    using CrystalDecisions.Shared;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Holds no state of its own; each property reads the loaded report's definition on every
    /// access.
    /// </summary>
    public class CrystalReportVideoAnaysticGraph : ReportClass {

        public CrystalReportVideoAnaysticGraph() {
        }

        /// <summary>
        /// This exact string must match the embedded .rpt resource, and the empty setter means
        /// assignments have no effect. The Out variant in the same namespace differs only in this
        /// name.
        /// </summary>
        public override string ResourceName {
            get {
                return "CrystalReportVideoAnaysticGraph.rpt";
            }
            set {
            }
        }

        /// <summary>
        /// Sections are reached by position, not name: Section1 is Sections[0], but Section2 is
        /// Sections[2] because ReportHeaderSection1 takes index 1.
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
        /// The numbered and named section properties interleave, so a property name says nothing
        /// about its index; check the index before relying on a section.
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
        /// Section3 returns Sections[5], the sixth section, sitting between the group header at 4
        /// and the group footer at 6.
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
        /// Section4 and Section5 are the last two of nine sections, at indexes 7 and 8; a layout
        /// with fewer sections makes these throw on access.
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
        /// Parameter fields are also positional: the first eight, indexes 0 to 7, are the main
        /// group, ending with Parameter_SiteCamName at 7.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_TitleboxDayMainTitle1 {
            get {
                return this.DataDefinition.ParameterFields[0];
            }
        }

        /// <summary>
        /// In and Out sit at indexes 1 and 2; swapping them in the layout would swap the values
        /// callers set without any error.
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
        /// TitleLast and TitleNext occupy indexes 5 and 6 and must keep that order for callers that
        /// set them by property.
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
        /// From index 8 on, the names repeat the main group with a subre_Pm_ prefix:
        /// subre_Pm_TitleboxDayMainTitle1 at 8 mirrors index 0, and each following field is its
        /// counterpart's index plus 8.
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
        /// This ID field at index 15 has no counterpart in the main group, so subre_Pm_SiteCamName
        /// falls to 16 rather than 15; the plus-8 offset holds only up to TitleNext.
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
    /// Supplies the cache settings and report factory for CrystalReportVideoAnaysticGraph through
    /// ICachedReport.
    /// </summary>
    [System.Drawing.ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedCrystalReportVideoAnaysticGraph : Component, ICachedReport {

        public CachedCrystalReportVideoAnaysticGraph() {
        }

        /// <summary>
        /// Always cacheable; the setter ignores its value.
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
        /// Fixed at false, so database logon details are not shared into this report; assignments
        /// are ignored.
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
        /// Uses the library's default timeout constant, and assignments have no effect.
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
        /// Builds a separate report per call and passes this component's Site on, so the report
        /// joins the same container.
        /// </summary>
        public virtual ReportDocument CreateReport() {
            CrystalReportVideoAnaysticGraph report = new CrystalReportVideoAnaysticGraph();
            report.Site = this.Site;
            return report;
        }

        /// <summary>
        /// Returns null rather than a request-based key, so nothing request-specific is added to
        /// the cache key here.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            return null;
        }
    }
}
