/*
 * Mirrors the visible, enabled and range-maximum state of this control's inputs into fixed cells
 * of row 0 of dataSetSMLat's tables, and passes value and state changes on to the nq and nr
 * delegates. Tables[3] receives visibility flags, Tables[2] enabled flags, and Tables[0] range
 * maxima and the stored switch value. Each handler writes one hard-coded column, so these indexes
 * must stay in step with the dataset's schema.
 */
using System;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using TPGEUtilities;
using TPGEUtilities;

namespace AlvaLor 
{
	public partial class TPGESMLat : System.Windows.Forms.UserControl
	{
		private void numNTx_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			// The delegate is invoked only when something is assigned, so an unset nq makes a
			// value change a no-op here.
			if(nq!=null)
			{
				nq(sender, e);
			}
		}

		private void numNTx_VisibleChanged(object sender, System.EventArgs e)
		{
			dataSetSMLat.Tables[3].Rows[0][8] = numNTx.Visible;
		}

		private void numDoubletsAA_EnabledChanged(object sender, System.EventArgs e)
		{
			dataSetSMLat.Tables[2].Rows[0][10] = numDoubletsAA.Enabled;
		}

		private void numDoubletsAC_EnabledChanged(object sender, System.EventArgs e)
		{
			dataSetSMLat.Tables[2].Rows[0][11] = numDoubletsAC.Enabled;
		}

		private void numModeA_EnabledChanged(object sender, System.EventArgs e)
		{
			dataSetSMLat.Tables[2].Rows[0][12] = numModeA.Enabled;
		}

		private void numModeC_EnabledChanged(object sender, System.EventArgs e)
		{
			dataSetSMLat.Tables[2].Rows[0][13] = numModeC.Enabled;
		}

		private void numModeS_EnabledChanged(object sender, System.EventArgs e)
		{
			dataSetSMLat.Tables[2].Rows[0][14] = numModeS.Enabled;
		}

		private void numDoubletsAA_RangeChanged(object sender, System.EventArgs e)
		{
			dataSetSMLat.Tables[0].Rows[0][21] = numDoubletsAA.Range.Maximum;	
		}

		private void numDoubletsAC_RangeChanged(object sender, System.EventArgs e)
		{
			dataSetSMLat.Tables[0].Rows[0][23] = numDoubletsAC.Range.Maximum;	
		}

		private void numModeA_RangeChanged(object sender, System.EventArgs e)
		{
			dataSetSMLat.Tables[0].Rows[0][25] = numModeA.Range.Maximum;	
		}

		private void numModeC_RangeChanged(object sender, System.EventArgs e)
		{
			dataSetSMLat.Tables[0].Rows[0][27] = numModeC.Range.Maximum;	
		}

		private void numModeS_RangeChanged(object sender, System.EventArgs e)
		{
			dataSetSMLat.Tables[0].Rows[0][29] = numModeS.Range.Maximum;	
		}
		private void chkNoLimit_EnabledChanged(object sender, System.EventArgs e)
		{
			dataSetSMLat.Tables[2].Rows[0][5] = chkNoLimit.Enabled;	
		}
		private void swhContInterrupt_StateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
		{
			if(nr!=null)
			{
				// The Tag must hold at least three comma-separated parts: part 1 parses as a
				// 16-bit index and part 2 is a field name; "a,3,Name" gives ind 3 and field
				// "Name".
				string[] tag = swhContInterrupt.Tag.ToString().Split(new Char [] {','});
				int ind = Convert.ToInt16(tag[1]);
				string field = tag[2];
				if(ind >= 0 && field.Length > 0)
				{
					// If column 15 disagrees with the switch, the binding is written to the
					// dataset and accepted as a data change; otherwise the event counts as a
					// forced execute.
					if(System.Convert.ToBoolean(dataSetSMLat.Tables[0].Rows[0].ItemArray[15]) != swhContInterrupt.Value)
					{
						actionEvent = eActionEvent.Action_UponDataChange;
						swhContInterrupt.DataBindings["Value"].WriteValue();
						dataSetSMLat.AcceptChanges();
					}
					else
						actionEvent = eActionEvent.Action_UponForcedExecute;
				}
			
				// Miss and hit inputs show only when the switch is off and ignoredctrls is false;
				// their labels copy that visibility.
				numMiss.Visible = (!swhContInterrupt.Value) && !ignoredctrls;
				lblMiss.Visible = numMiss.Visible;
				numHit.Visible = (!swhContInterrupt.Value) && !ignoredctrls;
				lblHit.Visible = numHit.Visible;
								
				// raise the action event
				nr( sender, e);

			}
		}
		private void swhContInterrupt_VisibleChanged(object sender, System.EventArgs e)
		{
			dataSetSMLat.Tables[3].Rows[0][4] = swhContInterrupt.Visible;	
		}

		private void swhContInterrupt_EnabledChanged(object sender, System.EventArgs e)
		{
			dataSetSMLat.Tables[2].Rows[0][15] = swhContInterrupt.Enabled;	
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, not during finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
