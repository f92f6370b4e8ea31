/*
 * Static helpers take untyped object arguments, cast them to Form, Control, ISupportInitialize or
 * EventHandler, and forward to the matching Windows Forms call: subscribing Load or SizeChanged
 * handlers, resuming or forcing layout, and ending component initialization. Protected enums name
 * status and price-zone values for the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace ReminderBase
{
    public partial class FormReminderBase : Form
    {
        /// <summary>
        /// The casts throw InvalidCastException when form is not a Form or handler is not an
        /// EventHandler.
        /// </summary>
        internal static void AddLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        internal static void AddSizeChangedHandler(object control, object handler)
        {
            ((Control)control).SizeChanged += (EventHandler)handler;
        }

        /// <summary>
        /// With performLayout true, pending layout requests run immediately; with false they wait
        /// for the next layout pass.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void ApplyControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        internal static void EndComponentInit(object component)
        {
            ((ISupportInitialize)component).EndInit();
        }

        /// <summary>
        /// Makes the same ResumeLayout call as ResumeControlLayout.
        /// </summary>
        internal static void ResumeControlLayoutPending(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Makes the same PerformLayout call as ApplyControlLayout.
        /// </summary>
        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        protected enum Buy1ThreholdStatus
        {
            INIT, RAISED
        }
        protected enum PriceStatus
        {
            ABOVE_RANGE,
            EQUAL_RANGE,
            BELOW_RANGE
        }
        protected enum StatusKind
        {
            INIT, RAISED
        }
        /// <summary>
        /// The zone a row's price is in against its upper and lower limits.
        /// </summary>
        protected enum AlertLevel
        {
            AboveUpperRange,
            NearUpper,
            Normal,
            NearLower,
            BelowLowerRange
        }
    }
}
