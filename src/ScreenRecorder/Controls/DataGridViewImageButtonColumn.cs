using System;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Zenvitor.ScreenRecorder.Controls
{
    /// <summary>
    /// Provides an implementation of a DataGridViewCell containing an image-display-cell. 
    /// </summary>
    public class DataGridViewImageButtonColumn : DataGridViewImageColumn
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataGridViewImageButtonColumn"/> class.
        /// </summary>
        public DataGridViewImageButtonColumn()
        {
            // Every cell created for this column is an image button cell.
            this.CellTemplate = new DataGridViewImageButtonCell();
        }

        /// <summary>
        /// Gets or sets the cell template.
        /// </summary>
        /// <value></value>
        /// <returns>A <see cref="T:System.Windows.Forms.DataGridViewCell"/> derived object to use as a template when creating new cells.</returns>
        /// <exception cref="T:System.InvalidCastException">The value specified for set operation is not null and is not a <see cref="T:System.Windows.Forms.DataGridViewImageCell"/> derived object. </exception><exception cref="T:System.ArgumentException">The value specified for a set operation does not have the <see cref="P:System.Windows.Forms.DataGridViewCell.CellType"/> of <see cref="T:System.Windows.Forms.DataGridViewImageCell"/>.</exception><filterpriority>1</filterpriority>
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // Only DataGridViewImageButtonCell or its derivatives can be properly used as a CellTemplate.
                if (value != null &&
                    !typeof(DataGridViewImageButtonCell).IsAssignableFrom(value.GetType()))
                {
                    // A plain Exception is thrown here, not the InvalidCastException or
                    // ArgumentException named in the doc comment.
                    throw new Exception("DataGridViewImageButtonColumn must bind DataGridViewImageButtonCell");
                }
                base.CellTemplate = value;
            }
        }
    }
}
