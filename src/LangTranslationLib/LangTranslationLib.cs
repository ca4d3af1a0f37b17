/*
 * An empty Windows Forms user control with no child controls: the constructor only runs
 * InitializeComponent, which creates the components container and sets font-based auto scaling,
 * and Dispose releases that container before handing off to the base control.
 */
using System.Windows.Forms;

namespace LangTranslationLib {
    public class LangTranslationLib : System.Windows.Forms.UserControl 
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public LangTranslationLib()
        {
            // 此為 Windows.Forms Class Composition Designer 支援所必須的
            InitializeComponent();
        }

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit dispose, not on the finalizer path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼
        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
