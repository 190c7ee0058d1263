/*
 * Shows one product's name, description and unit price next to an order checkbox, and tells
 * subscribers when that checkbox changes. Setting ProductDetails fills the labels at once. A
 * change made through OrderChecked is passed on through OrderCheckedChanged, while Reset clears
 * the box under the Refreshing flag so that no event is raised.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using selvoTra.Data.Shared.Orders;
using selvoTra.OnTime.Properties;

namespace selvoTra.OnTime.OrderClasses
{
    public class ProductItemControl : UserControl
    {
        #region Properties

        /// <summary>
        /// Only written by SetProductData, so it always matches what the labels show.
        /// </summary>
        private ProductInfo _productData;

        /// <summary>
        /// While true, checkbox changes are not passed on to OrderCheckedChanged.
        /// </summary>
        protected bool Refreshing { get; set; }

        public ProductInfo ProductDetails
        {
            get { return _productData; }
            // The value must not be null, because SetProductData reads its members right away.
            set { SetProductData(value); }
        }

        public bool OrderChecked
        {
            get { return chkOrder.Checked; }
            set { chkOrder.Checked = value; }
        }

        #endregion


        #region Ereignisse

        /// <summary>
        /// The bool argument is the checkbox's new Checked state.
        /// </summary>
        public event EventHandler<bool> OrderCheckedChanged;

        #endregion


        #region Constructor

        public ProductItemControl()
        {
            InitializeComponent();

            Refreshing = false;
        }

        #endregion

        #region Methods

        public void Reset()
        {
            // If the box was checked, clearing it raises CheckedChanged, and the handler drops
            // that event because Refreshing is still true.
            Refreshing = true;
            chkOrder.Checked = false;
            Refreshing = false;
        }

        #endregion

        #region interne Methoden

        protected void SetProductData(ProductInfo data)
        {
            _productData = data;

            lbProduct.Text = data.ProductName;
            lbDescription.Text = data.Description;
            // A custom format with the € sign written literally, so 4.5 becomes "4.50 €"; the
            // decimal separator follows the current culture.
            lbPrice.Text = data.UnitPrice.ToString("0.00 €");
        } //SetProductData

        #endregion

        #region Control-Events

        private void chkOrder_CheckedChanged(object sender, EventArgs e)
        {
            if (!Refreshing)
            {
                // Reached for any change except one made inside Reset.
                OrderCheckedChanged?.Invoke(this, chkOrder.Checked);
            }
        } //chkOrder_CheckedChanged

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Its CheckedChanged event is wired to chkOrder_CheckedChanged in InitializeComponent.
        /// </summary>
        private CheckBox chkOrder;
        private Label lbIcon;
        private Label lbProduct;
        private Label lbPrice;
        private Label lbDescription;

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkOrder = new System.Windows.Forms.CheckBox();
            this.lbIcon = new System.Windows.Forms.Label();
            this.lbProduct = new System.Windows.Forms.Label();
            this.lbPrice = new System.Windows.Forms.Label();
            this.lbDescription = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // chkOrder
            // 
            this.chkOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkOrder.AutoSize = true;
            this.chkOrder.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkOrder.Location = new System.Drawing.Point(138, 65);
            this.chkOrder.Name = "chkOrder";
            this.chkOrder.Size = new System.Drawing.Size(69, 17);
            this.chkOrder.TabIndex = 61;
            this.chkOrder.Text = "Bestellen";
            this.chkOrder.UseVisualStyleBackColor = true;
            this.chkOrder.CheckedChanged += new System.EventHandler(this.chkOrder_CheckedChanged);
            // 
            // lbIcon
            // 
            this.lbIcon.Image = global::selvoTra.OnTime.Properties.Resources.SMS_Package_32;
            this.lbIcon.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lbIcon.Location = new System.Drawing.Point(0, 3);
            this.lbIcon.Name = "lbIcon";
            this.lbIcon.Size = new System.Drawing.Size(47, 42);
            this.lbIcon.TabIndex = 60;
            this.lbIcon.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lbProduct
            // 
            this.lbProduct.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbProduct.Location = new System.Drawing.Point(43, 0);
            this.lbProduct.Name = "lbProduct";
            this.lbProduct.Size = new System.Drawing.Size(164, 37);
            this.lbProduct.TabIndex = 62;
            this.lbProduct.Text = "lbProduct";
            this.lbProduct.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbPrice
            // 
            this.lbPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPrice.Location = new System.Drawing.Point(141, 44);
            this.lbPrice.Name = "lbPrice";
            this.lbPrice.Size = new System.Drawing.Size(66, 18);
            this.lbPrice.TabIndex = 63;
            this.lbPrice.Text = "lbPrice";
            this.lbPrice.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbDescription
            // 
            this.lbDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDescription.Location = new System.Drawing.Point(3, 45);
            this.lbDescription.Name = "lbDescription";
            this.lbDescription.Size = new System.Drawing.Size(139, 37);
            this.lbDescription.TabIndex = 64;
            this.lbDescription.Text = "lbDescription";
            // 
            // ProductItemControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbDescription);
            this.Controls.Add(this.lbPrice);
            this.Controls.Add(this.lbProduct);
            this.Controls.Add(this.chkOrder);
            this.Controls.Add(this.lbIcon);
            this.Name = "ProductItemControl";
            this.Size = new System.Drawing.Size(210, 85);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion


    }
}
