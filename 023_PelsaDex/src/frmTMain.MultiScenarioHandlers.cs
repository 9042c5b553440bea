/*
 * Applies receiver generator settings from a named configuration section and handles the
 * value-change events of the multilateration scenario controls. UpdateGensByConfiguration reads up
 * to seven receiver sections from TTG7000PELRIZAConfigFile, optionally overrides frequency and
 * rise/fall from tpgeMLatSConfigs, and sends them to tpgemlat or pelrizaSettingScreen. Most
 * handlers follow one pattern: split the control's Tag on commas and require an index field of 0
 * or more and a non-empty third field. They then push the control's value into its data binding
 * and call AcceptChanges on the shared currentDataSet. Some handlers also forward the value to
 * FromUIToKernel, the current scenario or the soft-key refresh. The start/stop handler also
 * switches the static running flags and the TTG7000 mode flags.
 */
using System;
using System.IO;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using GarneVik;
using DorbeVan;
using SoltaVel;
using TPGEFruitPower;
using TPGEMessage;
using PelsaDex.Properties;
using AlvaLor;
using SYTATIX;
using TalsaVex;
using CYVIDOR;
using UATencoding;

namespace PelsaDex
{
	public partial class frmTMain : Form
	{
		/// <summary>
		/// Processes seven sections in a fixed order: RX11090, RX21090, RX31090, RX41090, RX11030,
		/// UATRX1 and UATRX2. Each section is processed when its Enable key says so and pushes
		/// generator, path and frequency to the target picked by fromscenario. When
		/// tpgeMLatSConfigs is loaded, frequency comes from column 0 and rise/fall from column 3 of
		/// row 0 of a dataset table instead of the file. The RX*1090 sections use tables 0 to 3,
		/// UATRX1 and UATRX2 use tables 4 and 5, and RX11030 uses table 6.
		/// </summary>
		private void UpdateGensByConfiguration(string configname, bool fromscenario)
		{
			// Shared out target for every frequency TryParse. It is only read when the parse
			// succeeded, so a stale value from an earlier section never leaks into a later one.
			double parsedFrequency = 0.0;
			// An Enable key that is missing or not parseable as a bool leaves the section enabled.
			// For example, an empty string fails TryParse and gives true, so the section runs.
			// "False" parses to false, so the section is skipped.
			bool defaultEnable = true;
			double frequency = 0.0;
			string path = "";
			string generator = "";
			string riseFall = "";
			// Used with Enum.GetName so generator names from the config can be compared as text
			// against the enum member names.
			Type txChannelsType = typeof(TPGEUtilities.eTxChannels);
			try
			{
				// The wait cursor is always replaced in the finally block, even when a lookup
				// throws partway through.
				this.Cursor = global::System.Windows.Forms.Cursors.WaitCursor;
				bool enabled;
				// If TryParse succeeds the parsed flag decides, otherwise defaultEnable does. The
				// same pattern opens every section below.
				if (bool.TryParse(GarneVik.ApplicationConfig.GetConfigValueFromPathName(this.TTG7000PELRIZAConfigFile, configname, "RX11090 Enable"), out enabled) ? enabled : defaultEnable)
				{
					generator = GarneVik.ApplicationConfig.GetConfigValueFromPathName(this.TTG7000PELRIZAConfigFile, configname, "RX11090 Generator");
					path = GarneVik.ApplicationConfig.GetConfigValueFromPathName(this.TTG7000PELRIZAConfigFile, configname, "RX11090 Path");
					// Example: a cell or key holding "1090.5" gives 1090.5, while "abc" or an
					// empty value falls back to 1090.0. A DBNull cell gives an empty string from
					// ToString and so also takes the default. Parsing follows the current
					// culture's decimal separator.
					frequency = (double.TryParse((this.tpgeMLatSConfigs != null) ? this.tpgeMLatSConfigs.datasetSConfigs.Tables[0].Rows[0][0].ToString() : GarneVik.ApplicationConfig.GetConfigValueFromPathName(this.TTG7000PELRIZAConfigFile, configname, "RX11090 Frequency"), out parsedFrequency) ? parsedFrequency : 1090.0);
					// Rise/fall is kept as raw text here. It is only checked later by
					// mytools.ValidRiseFall, and it is applied only for three transmit channels.
					riseFall = ((this.tpgeMLatSConfigs != null) ? this.tpgeMLatSConfigs.datasetSConfigs.Tables[0].Rows[0][3].ToString() : GarneVik.ApplicationConfig.GetConfigValueFromPathName(this.TTG7000PELRIZAConfigFile, configname, "RX11090 RiseFall"));
					// The scenario path updates tpgemlat. The other branch updates the PELRIZA
					// settings screen with the same values.
					if (fromscenario)
					{
						this.tpgemlat.UpdateGenFrequency(generator, frequency);
						this.tpgemlat.UpdateGenPath(generator, path);
						// A rise/fall value that fails validation is silently skipped, while
						// frequency and path have already been applied.
						if (frmTMain.mytools.ValidRiseFall(riseFall))
						{
							// Spaces are removed before the comparison so a configured name such
							// as "Tx TCAS1" matches the enum name "TxTCAS1". The untrimmed
							// generator string is still the one passed to UpdateGenRiseFall. The
							// comparison is case-sensitive.
							string trimmedGenerator = generator.Replace(" ", "");
							if (trimmedGenerator == Enum.GetName(txChannelsType, TPGEUtilities.eTxChannels.TxPELRIZA1) || trimmedGenerator == Enum.GetName(txChannelsType, TPGEUtilities.eTxChannels.TxTCAS1) || trimmedGenerator == Enum.GetName(txChannelsType, TPGEUtilities.eTxChannels.TxTCAS2))
							{
								this.tpgemlat.UpdateGenRiseFall(generator, riseFall);
							}
						}
					}
					else
					{
						// Same steps as the scenario branch above, aimed at pelrizaSettingScreen
						// so the settings screen reflects the configuration.
						this.pelrizaSettingScreen.UpdateGenFrequency(generator, frequency);
						this.pelrizaSettingScreen.UpdateGenPath(generator, path);
						if (frmTMain.mytools.ValidRiseFall(riseFall))
						{
							string trimmedGenerator = generator.Replace(" ", "");
							if (trimmedGenerator == Enum.GetName(txChannelsType, TPGEUtilities.eTxChannels.TxPELRIZA1) || trimmedGenerator == Enum.GetName(txChannelsType, TPGEUtilities.eTxChannels.TxTCAS1) || trimmedGenerator == Enum.GetName(txChannelsType, TPGEUtilities.eTxChannels.TxTCAS2))
							{
								this.pelrizaSettingScreen.UpdateGenRiseFall(generator, riseFall);
							}
						}
					}
				}
				// Second 1090 section. It reads table 1 when tpgeMLatSConfigs is present and
				// otherwise follows the same rules as the first section.
				if (bool.TryParse(GarneVik.ApplicationConfig.GetConfigValueFromPathName(this.TTG7000PELRIZAConfigFile, configname, "RX21090 Enable"), out enabled) ? enabled : defaultEnable)
				{
					generator = GarneVik.ApplicationConfig.GetConfigValueFromPathName(this.TTG7000PELRIZAConfigFile, configname, "RX21090 Generator");
					path = GarneVik.ApplicationConfig.GetConfigValueFromPathName(this.TTG7000PELRIZAConfigFile, configname, "RX21090 Path");
					frequency = (double.TryParse((this.tpgeMLatSConfigs != null) ? this.tpgeMLatSConfigs.datasetSConfigs.Tables[1].Rows[0][0].ToString() : GarneVik.ApplicationConfig.GetConfigValueFromPathName(this.TTG7000PELRIZAConfigFile, configname, "RX21090 Frequency"), out parsedFrequency) ? parsedFrequency : 1090.0);
					riseFall = ((this.tpgeMLatSConfigs != null) ? this.tpgeMLatSConfigs.datasetSConfigs.Tables[1].Rows[0][3].ToString() : GarneVik.ApplicationConfig.GetConfigValueFromPathName(this.TTG7000PELRIZAConfigFile, configname, "RX21090 RiseFall"));
					if (fromscenario)
					{
						this.tpgemlat.UpdateGenFrequency(generator, frequency);
						this.tpgemlat.UpdateGenPath(generator, path);
						if (frmTMain.mytools.ValidRiseFall(riseFall))
						{
							string trimmedGenerator = generator.Replace(" ", "");
							if (trimmedGenerator == Enum.GetName(txChannelsType, TPGEUtilities.eTxChannels.TxPELRIZA1) || trimmedGenerator == Enum.GetName(txChannelsType, TPGEUtilities.eTxChannels.TxTCAS1) || trimmedGenerator == Enum.GetName(txChannelsType, TPGEUtilities.eTxChannels.TxTCAS2))
							{
								this.tpgemlat.UpdateGenRiseFall(generator, riseFall);
							}
						}
					}
					else
					{
						this.pelrizaSettingScreen.UpdateGenFrequency(generator, frequency);
						this.pelrizaSettingScreen.UpdateGenPath(generator, path);
						if (frmTMain.mytools.ValidRiseFall(riseFall))
						{
							string trimmedGenerator = generator.Replace(" ", "");
							if (trimmedGenerator == Enum.GetName(txChannelsType, TPGEUtilities.eTxChannels.TxPELRIZA1) || trimmedGenerator == Enum.GetName(txChannelsType, TPGEUtilities.eTxChannels.TxTCAS1) || trimmedGenerator == Enum.GetName(txChannelsType, TPGEUtilities.eTxChannels.TxTCAS2))
							{
								this.pelrizaSettingScreen.UpdateGenRiseFall(generator, riseFall);
							}
						}
					}
				}
				// Third 1090 section, backed by table 2 of tpgeMLatSConfigs.
				if (bool.TryParse(GarneVik.ApplicationConfig.GetConfigValueFromPathName(this.TTG7000PELRIZAConfigFile, configname, "RX31090 Enable"), out enabled) ? enabled : defaultEnable)
				{
					generator = GarneVik.ApplicationConfig.GetConfigValueFromPathName(this.TTG7000PELRIZAConfigFile, configname, "RX31090 Generator");
					path = GarneVik.ApplicationConfig.GetConfigValueFromPathName(this.TTG7000PELRIZAConfigFile, configname, "RX31090 Path");
					frequency = (double.TryParse((this.tpgeMLatSConfigs != null) ? this.tpgeMLatSConfigs.datasetSConfigs.Tables[2].Rows[0][0].ToString() : GarneVik.ApplicationConfig.GetConfigValueFromPathName(this.TTG7000PELRIZAConfigFile, configname, "RX31090 Frequency"), out parsedFrequency) ? parsedFrequency : 1090.0);
					riseFall = ((this.tpgeMLatSConfigs != null) ? this.tpgeMLatSConfigs.datasetSConfigs.Tables[2].Rows[0][3].ToString() : GarneVik.ApplicationConfig.GetConfigValueFromPathName(this.TTG7000PELRIZAConfigFile, configname, "RX31090 RiseFall"));
					if (fromscenario)
					{
						this.tpgemlat.UpdateGenFrequency(generator, frequency);
						this.tpgemlat.UpdateGenPath(generator, path);
						if (frmTMain.mytools.ValidRiseFall(riseFall))
						{
							string trimmedGenerator = generator.Replace(" ", "");
							if (trimmedGenerator == Enum.GetName(txChannelsType, TPGEUtilities.eTxChannels.TxPELRIZA1) || trimmedGenerator == Enum.GetName(txChannelsType, TPGEUtilities.eTxChannels.TxTCAS1) || trimmedGenerator == Enum.GetName(txChannelsType, TPGEUtilities.eTxChannels.TxTCAS2))
							{
								this.tpgemlat.UpdateGenRiseFall(generator, riseFall);
							}
						}
					}
					else
					{
						this.pelrizaSettingScreen.UpdateGenFrequency(generator, frequency);
						this.pelrizaSettingScreen.UpdateGenPath(generator, path);
						if (frmTMain.mytools.ValidRiseFall(riseFall))
						{
							string trimmedGenerator = generator.Replace(" ", "");
							if (trimmedGenerator == Enum.GetName(txChannelsType, TPGEUtilities.eTxChannels.TxPELRIZA1) || trimmedGenerator == Enum.GetName(txChannelsType, TPGEUtilities.eTxChannels.TxTCAS1) || trimmedGenerator == Enum.GetName(txChannelsType, TPGEUtilities.eTxChannels.TxTCAS2))
							{
								this.pelrizaSettingScreen.UpdateGenRiseFall(generator, riseFall);
							}
						}
					}
				}
				// Fourth 1090 section, backed by table 3 of tpgeMLatSConfigs.
				if (bool.TryParse(GarneVik.ApplicationConfig.GetConfigValueFromPathName(this.TTG7000PELRIZAConfigFile, configname, "RX41090 Enable"), out enabled) ? enabled : defaultEnable)
				{
					generator = GarneVik.ApplicationConfig.GetConfigValueFromPathName(this.TTG7000PELRIZAConfigFile, configname, "RX41090 Generator");
					path = GarneVik.ApplicationConfig.GetConfigValueFromPathName(this.TTG7000PELRIZAConfigFile, configname, "RX41090 Path");
					frequency = (double.TryParse((this.tpgeMLatSConfigs != null) ? this.tpgeMLatSConfigs.datasetSConfigs.Tables[3].Rows[0][0].ToString() : GarneVik.ApplicationConfig.GetConfigValueFromPathName(this.TTG7000PELRIZAConfigFile, configname, "RX41090 Frequency"), out parsedFrequency) ? parsedFrequency : 1090.0);
					riseFall = ((this.tpgeMLatSConfigs != null) ? this.tpgeMLatSConfigs.datasetSConfigs.Tables[3].Rows[0][3].ToString() : GarneVik.ApplicationConfig.GetConfigValueFromPathName(this.TTG7000PELRIZAConfigFile, configname, "RX41090 RiseFall"));
					if (fromscenario)
					{
						this.tpgemlat.UpdateGenFrequency(generator, frequency);
						this.tpgemlat.UpdateGenPath(generator, path);
						if (frmTMain.mytools.ValidRiseFall(riseFall))
						{
							string trimmedGenerator = generator.Replace(" ", "");
							if (trimmedGenerator == Enum.GetName(txChannelsType, TPGEUtilities.eTxChannels.TxPELRIZA1) || trimmedGenerator == Enum.GetName(txChannelsType, TPGEUtilities.eTxChannels.TxTCAS1) || trimmedGenerator == Enum.GetName(txChannelsType, TPGEUtilities.eTxChannels.TxTCAS2))
							{
								this.tpgemlat.UpdateGenRiseFall(generator, riseFall);
							}
						}
					}
					else
					{
						this.pelrizaSettingScreen.UpdateGenFrequency(generator, frequency);
						this.pelrizaSettingScreen.UpdateGenPath(generator, path);
						if (frmTMain.mytools.ValidRiseFall(riseFall))
						{
							string trimmedGenerator = generator.Replace(" ", "");
							if (trimmedGenerator == Enum.GetName(txChannelsType, TPGEUtilities.eTxChannels.TxPELRIZA1) || trimmedGenerator == Enum.GetName(txChannelsType, TPGEUtilities.eTxChannels.TxTCAS1) || trimmedGenerator == Enum.GetName(txChannelsType, TPGEUtilities.eTxChannels.TxTCAS2))
							{
								this.pelrizaSettingScreen.UpdateGenRiseFall(generator, riseFall);
							}
						}
					}
				}
				// The RX11030 section reads table 6 and falls back to 1030.0. It has no rise/fall
				// step, so only frequency and path are pushed.
				if (bool.TryParse(GarneVik.ApplicationConfig.GetConfigValueFromPathName(this.TTG7000PELRIZAConfigFile, configname, "RX11030 Enable"), out enabled) ? enabled : defaultEnable)
				{
					generator = GarneVik.ApplicationConfig.GetConfigValueFromPathName(this.TTG7000PELRIZAConfigFile, configname, "RX11030 Generator");
					path = GarneVik.ApplicationConfig.GetConfigValueFromPathName(this.TTG7000PELRIZAConfigFile, configname, "RX11030 Path");
					frequency = (double.TryParse((this.tpgeMLatSConfigs != null) ? this.tpgeMLatSConfigs.datasetSConfigs.Tables[6].Rows[0][0].ToString() : GarneVik.ApplicationConfig.GetConfigValueFromPathName(this.TTG7000PELRIZAConfigFile, configname, "RX11030 Frequency"), out parsedFrequency) ? parsedFrequency : 1030.0);
					if (fromscenario)
					{
						this.tpgemlat.UpdateGenFrequency(generator, frequency);
						this.tpgemlat.UpdateGenPath(generator, path);
					}
					else
					{
						this.pelrizaSettingScreen.UpdateGenFrequency(generator, frequency);
						this.pelrizaSettingScreen.UpdateGenPath(generator, path);
					}
				}
				// UATRX1 reads table 4 with a fallback of 978.0. Like RX11030 it carries no
				// rise/fall value.
				if (bool.TryParse(GarneVik.ApplicationConfig.GetConfigValueFromPathName(this.TTG7000PELRIZAConfigFile, configname, "UATRX1 Enable"), out enabled) ? enabled : defaultEnable)
				{
					generator = GarneVik.ApplicationConfig.GetConfigValueFromPathName(this.TTG7000PELRIZAConfigFile, configname, "UATRX1 Generator");
					path = GarneVik.ApplicationConfig.GetConfigValueFromPathName(this.TTG7000PELRIZAConfigFile, configname, "UATRX1 Path");
					frequency = (double.TryParse((this.tpgeMLatSConfigs != null) ? this.tpgeMLatSConfigs.datasetSConfigs.Tables[4].Rows[0][0].ToString() : GarneVik.ApplicationConfig.GetConfigValueFromPathName(this.TTG7000PELRIZAConfigFile, configname, "UATRX1 Frequency"), out parsedFrequency) ? parsedFrequency : 978.0);
					if (fromscenario)
					{
						this.tpgemlat.UpdateGenFrequency(generator, frequency);
						this.tpgemlat.UpdateGenPath(generator, path);
					}
					else
					{
						this.pelrizaSettingScreen.UpdateGenFrequency(generator, frequency);
						this.pelrizaSettingScreen.UpdateGenPath(generator, path);
					}
				}
				// UATRX2 reads table 5 with a fallback of 978.0.
				if (bool.TryParse(GarneVik.ApplicationConfig.GetConfigValueFromPathName(this.TTG7000PELRIZAConfigFile, configname, "UATRX2 Enable"), out enabled) ? enabled : defaultEnable)
				{
					generator = GarneVik.ApplicationConfig.GetConfigValueFromPathName(this.TTG7000PELRIZAConfigFile, configname, "UATRX2 Generator");
					path = GarneVik.ApplicationConfig.GetConfigValueFromPathName(this.TTG7000PELRIZAConfigFile, configname, "UATRX2 Path");
					frequency = (double.TryParse((this.tpgeMLatSConfigs != null) ? this.tpgeMLatSConfigs.datasetSConfigs.Tables[5].Rows[0][0].ToString() : GarneVik.ApplicationConfig.GetConfigValueFromPathName(this.TTG7000PELRIZAConfigFile, configname, "UATRX2 Frequency"), out parsedFrequency) ? parsedFrequency : 978.0);
					if (fromscenario)
					{
						this.tpgemlat.UpdateGenFrequency(generator, frequency);
						this.tpgemlat.UpdateGenPath(generator, path);
					}
					else
					{
						this.pelrizaSettingScreen.UpdateGenFrequency(generator, frequency);
						this.pelrizaSettingScreen.UpdateGenPath(generator, path);
					}
				}
				// Generators are reset only on the scenario path, and only after all seven
				// sections have been pushed, so the reset sees the new values.
				if (fromscenario)
				{
					this.PELRIZAResetGenerators(configname);
				}
			}
			catch (Exception ex)
			{
				// Any exception, for example a missing table or row in tpgeMLatSConfigs or a
				// failing update call, stops the remaining sections. It is caught here and not
				// rethrown, so the caller continues normally.
				string message = ex.Message;
			}
			finally
			{
				// Touch-enabled screens get the hand cursor back and others get the default arrow.
				// The same rule is used in the other cursor restores in this file.
				this.Cursor = (this.ActivatedTouchCtrls ? global::System.Windows.Forms.Cursors.Hand : global::System.Windows.Forms.Cursors.Default);
			}
		}

		/// <summary>
		/// Commits a new scenario duration only if no dynamic intruder starts or stops after it.
		/// Example: with numSecs at 60 and an intruder whose StoppingAt is 90, the selection
		/// returns a row, so an error is logged and the control goes back to e.OldValue. With all
		/// intruders ending by 60, the value is written to the binding.
		/// </summary>
		public void HandleEventMultiSecsOnAfterChangeValue(object sender, global::NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			global::NationalInstruments.UI.WindowsForms.NumericEdit numericEdit = (global::NationalInstruments.UI.WindowsForms.NumericEdit)sender;
			// The Tag must hold at least three comma-separated fields; with fewer, indexing
			// tagParts[2] throws. Field 1 must be numeric for Convert.ToInt16, and a negative
			// value or empty field 2 makes the handler do nothing.
			string[] tagParts = numericEdit.Tag.ToString().Split(new char[] { ',' });
			if (Convert.ToInt16(tagParts[1]) >= 0 && tagParts[2].Length > 0)
			{
				// The filter text is built from numSecs.Value as formatted by the current culture
				// and passed to SelectIntruder together with the Dynamic intruder type.
				if (frmTMain.currentScenario.SelectIntruder("StartingAt > " + frmTMain.currentScenario.numSecs.Value + " OR StoppingAt > " + frmTMain.currentScenario.numSecs.Value, "", AlvaLor.eIType.Dynamic).Length > 0)
				{
					this.TTGInterface_Messages(DateTime.Now.ToString() + " - Scenario Time - Invalid Value. Review the definition for dynamic intruders.", false);
					numericEdit.Value = e.OldValue;
					return;
				}
				// WriteValue copies the control's value into the bound data source. AcceptChanges
				// then marks every row in currentDataSet as unchanged, so the edit is treated as
				// committed rather than pending.
				if (numericEdit.DataBindings["Value"].IsBinding)
				{
					numericEdit.DataBindings["Value"].WriteValue();
					frmTMain.currentDataSet.AcceptChanges();
				}
			}
		}

		/// <summary>
		/// Commits the static-intruder count through the binding and then re-evaluates which soft
		/// keys are enabled, since they may depend on the new count.
		/// </summary>
		public void HandleEventMultiNStaticOnAfterChangeValue(object sender, global::NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			global::NationalInstruments.UI.WindowsForms.NumericEdit numericEdit = (global::NationalInstruments.UI.WindowsForms.NumericEdit)sender;
			string[] tagParts = numericEdit.Tag.ToString().Split(new char[] { ',' });
			if (Convert.ToInt16(tagParts[1]) >= 0 && tagParts[2].Length > 0 && numericEdit.DataBindings["Value"].IsBinding)
			{
				numericEdit.DataBindings["Value"].WriteValue();
				frmTMain.currentDataSet.AcceptChanges();
				this.ThruCollectionForEnablingSoftKeys();
			}
		}

		/// <summary>
		/// Same commit-and-refresh sequence for a static channel value. Nothing happens when the
		/// control is not data-bound.
		/// </summary>
		private void HandleEventStaticChannelOnAfterChangeValue(object sender, global::NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			global::NationalInstruments.UI.WindowsForms.NumericEdit numericEdit = (global::NationalInstruments.UI.WindowsForms.NumericEdit)sender;
			string[] tagParts = numericEdit.Tag.ToString().Split(new char[] { ',' });
			if (Convert.ToInt16(tagParts[1]) >= 0 && tagParts[2].Length > 0 && numericEdit.DataBindings["Value"].IsBinding)
			{
				numericEdit.DataBindings["Value"].WriteValue();
				frmTMain.currentDataSet.AcceptChanges();
				this.ThruCollectionForEnablingSoftKeys();
			}
		}

		/// <summary>
		/// Commits the dynamic-intruder count and refreshes soft-key enablement, mirroring the
		/// static-count handler.
		/// </summary>
		public void HandleEventMultiNDynamicOnAfterChangeValue(object sender, global::NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			global::NationalInstruments.UI.WindowsForms.NumericEdit numericEdit = (global::NationalInstruments.UI.WindowsForms.NumericEdit)sender;
			string[] tagParts = numericEdit.Tag.ToString().Split(new char[] { ',' });
			if (Convert.ToInt16(tagParts[1]) >= 0 && tagParts[2].Length > 0 && numericEdit.DataBindings["Value"].IsBinding)
			{
				numericEdit.DataBindings["Value"].WriteValue();
				frmTMain.currentDataSet.AcceptChanges();
				this.ThruCollectionForEnablingSoftKeys();
			}
		}

		/// <summary>
		/// Commit-and-refresh for a dynamic channel value.
		/// </summary>
		private void HandleEventDynamicChannelOnAfterChangeValue(object sender, global::NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			global::NationalInstruments.UI.WindowsForms.NumericEdit numericEdit = (global::NationalInstruments.UI.WindowsForms.NumericEdit)sender;
			string[] tagParts = numericEdit.Tag.ToString().Split(new char[] { ',' });
			if (Convert.ToInt16(tagParts[1]) >= 0 && tagParts[2].Length > 0 && numericEdit.DataBindings["Value"].IsBinding)
			{
				numericEdit.DataBindings["Value"].WriteValue();
				frmTMain.currentDataSet.AcceptChanges();
				this.ThruCollectionForEnablingSoftKeys();
			}
		}

		/// <summary>
		/// Commits the ground-station count and refreshes soft-key enablement.
		/// </summary>
		public void HandleEventMultiNGndStationsOnAfterChangeValue(object sender, global::NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			global::NationalInstruments.UI.WindowsForms.NumericEdit numericEdit = (global::NationalInstruments.UI.WindowsForms.NumericEdit)sender;
			string[] tagParts = numericEdit.Tag.ToString().Split(new char[] { ',' });
			if (Convert.ToInt16(tagParts[1]) >= 0 && tagParts[2].Length > 0 && numericEdit.DataBindings["Value"].IsBinding)
			{
				numericEdit.DataBindings["Value"].WriteValue();
				frmTMain.currentDataSet.AcceptChanges();
				this.ThruCollectionForEnablingSoftKeys();
			}
		}

		/// <summary>
		/// A checkbox variant of the commit pattern: it writes the Checked binding and accepts the
		/// dataset changes, with no further side effects.
		/// </summary>
		private void HandleEventMultiReplyIntFruitsOnCheckedChanged(object sender, EventArgs e)
		{
			global::System.Windows.Forms.CheckBox checkBox = (global::System.Windows.Forms.CheckBox)sender;
			string[] tagParts = checkBox.Tag.ToString().Split(new char[] { ',' });
			if (Convert.ToInt16(tagParts[1]) >= 0 && tagParts[2].Length > 0 && checkBox.DataBindings["Checked"].IsBinding)
			{
				checkBox.DataBindings["Checked"].WriteValue();
				frmTMain.currentDataSet.AcceptChanges();
			}
		}

		/// <summary>
		/// Plain commit of the slant-range checkbox through its Checked binding.
		/// </summary>
		private void HandleEventMultiSlantRangeOnCheckedChanged(object sender, EventArgs e)
		{
			global::System.Windows.Forms.CheckBox checkBox = (global::System.Windows.Forms.CheckBox)sender;
			string[] tagParts = checkBox.Tag.ToString().Split(new char[] { ',' });
			if (Convert.ToInt16(tagParts[1]) >= 0 && tagParts[2].Length > 0 && checkBox.DataBindings["Checked"].IsBinding)
			{
				checkBox.DataBindings["Checked"].WriteValue();
				frmTMain.currentDataSet.AcceptChanges();
			}
		}

		/// <summary>
		/// Commits the squitter checkbox and then pushes the new state to the existing intruders of
		/// the multilateration scenario.
		/// </summary>
		private void HandleEventMultiScenarioDoSquitterOnCheckedChanged(object sender, EventArgs e)
		{
			global::System.Windows.Forms.CheckBox checkBox = (global::System.Windows.Forms.CheckBox)sender;
			string[] tagParts = checkBox.Tag.ToString().Split(new char[] { ',' });
			if (Convert.ToInt16(tagParts[1]) >= 0 && tagParts[2].Length > 0 && checkBox.DataBindings["Checked"].IsBinding)
			{
				checkBox.DataBindings["Checked"].WriteValue();
				frmTMain.currentDataSet.AcceptChanges();
				// Intruders are only updated when the scenario holds at least one dynamic or
				// static intruder, so an empty scenario skips the call.
				if (this.ttgMultilaterationScenario.GetIQuantity(AlvaLor.eIType.Dynamic) > 0 || this.ttgMultilaterationScenario.GetIQuantity(AlvaLor.eIType.Static) > 0)
				{
					this.ttgMultilaterationScenario.UpdateIntrudersDoSquitter(checkBox.Checked);
				}
			}
		}

		/// <summary>
		/// Plain commit of the received-squitter checkbox.
		/// </summary>
		private void HandleEventMultiDoSquitterRcvdOnCheckedChanged(object sender, EventArgs e)
		{
			global::System.Windows.Forms.CheckBox checkBox = (global::System.Windows.Forms.CheckBox)sender;
			string[] tagParts = checkBox.Tag.ToString().Split(new char[] { ',' });
			if (Convert.ToInt16(tagParts[1]) >= 0 && tagParts[2].Length > 0 && checkBox.DataBindings["Checked"].IsBinding)
			{
				checkBox.DataBindings["Checked"].WriteValue();
				frmTMain.currentDataSet.AcceptChanges();
			}
		}

		/// <summary>
		/// Plain commit of the TISI checkbox.
		/// </summary>
		private void HandleEventMultiTISIOnCheckedChanged(object sender, EventArgs e)
		{
			global::System.Windows.Forms.CheckBox checkBox = (global::System.Windows.Forms.CheckBox)sender;
			string[] tagParts = checkBox.Tag.ToString().Split(new char[] { ',' });
			if (Convert.ToInt16(tagParts[1]) >= 0 && tagParts[2].Length > 0 && checkBox.DataBindings["Checked"].IsBinding)
			{
				checkBox.DataBindings["Checked"].WriteValue();
				frmTMain.currentDataSet.AcceptChanges();
			}
		}

		/// <summary>
		/// Logging state and the kernel receiver switch are set before the binding check, so they
		/// change even when the checkbox is not data-bound. Convert.ToByte maps checked to 1 and
		/// unchecked to 0.
		/// </summary>
		private void HandleEventMultiCaptureOnCheckedChanged(object sender, EventArgs e)
		{
			global::System.Windows.Forms.CheckBox checkBox = (global::System.Windows.Forms.CheckBox)sender;
			string[] tagParts = checkBox.Tag.ToString().Split(new char[] { ',' });
			if (Convert.ToInt16(tagParts[1]) >= 0 && tagParts[2].Length > 0)
			{
				this.IsDataLogging = checkBox.Checked;
				FromUIToKernel.ReceiverSettings_RcvdOnOff(Convert.ToByte(checkBox.Checked));
				if (checkBox.DataBindings["Checked"].IsBinding)
				{
					checkBox.DataBindings["Checked"].WriteValue();
					frmTMain.currentDataSet.AcceptChanges();
				}
			}
		}

		/// <summary>
		/// The binding commit is optional, but the scenario map refresh and soft-key update run for
		/// every valid Tag. As a result, toggling auto spacing always redraws the map.
		/// </summary>
		private void HandleEventAutoSpacingOnCheckedChanged(object sender, EventArgs e)
		{
			global::System.Windows.Forms.CheckBox checkBox = (global::System.Windows.Forms.CheckBox)sender;
			string[] tagParts = checkBox.Tag.ToString().Split(new char[] { ',' });
			if (Convert.ToInt16(tagParts[1]) >= 0 && tagParts[2].Length > 0)
			{
				if (checkBox.DataBindings["Checked"].IsBinding)
				{
					checkBox.DataBindings["Checked"].WriteValue();
					frmTMain.currentDataSet.AcceptChanges();
				}
				frmTMain.currentScenario.RefreshScenarioMap(127);
				this.ThruCollectionForEnablingSoftKeys();
			}
		}

		/// <summary>
		/// Plain commit of the spacing channel value.
		/// </summary>
		private void HandleEventSpacingChannelOnAfterChangeValue(object sender, global::NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			global::NationalInstruments.UI.WindowsForms.NumericEdit numericEdit = (global::NationalInstruments.UI.WindowsForms.NumericEdit)sender;
			string[] tagParts = numericEdit.Tag.ToString().Split(new char[] { ',' });
			if (Convert.ToInt16(tagParts[1]) >= 0 && tagParts[2].Length > 0 && numericEdit.DataBindings["Value"].IsBinding)
			{
				numericEdit.DataBindings["Value"].WriteValue();
				frmTMain.currentDataSet.AcceptChanges();
			}
		}

		/// <summary>
		/// Plain commit of the period value.
		/// </summary>
		private void HandleEventS1030BPeriodOnAfterChangeValue(object sender, global::NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			global::NationalInstruments.UI.WindowsForms.NumericEdit numericEdit = (global::NationalInstruments.UI.WindowsForms.NumericEdit)sender;
			string[] tagParts = numericEdit.Tag.ToString().Split(new char[] { ',' });
			if (Convert.ToInt16(tagParts[1]) >= 0 && tagParts[2].Length > 0 && numericEdit.DataBindings["Value"].IsBinding)
			{
				numericEdit.DataBindings["Value"].WriteValue();
				frmTMain.currentDataSet.AcceptChanges();
			}
		}

		/// <summary>
		/// Acts only while the control is visible, so changes made while it is hidden are neither
		/// committed nor reassigned. The value is cast to int, truncating toward zero; for example
		/// 3.7 passes 3 to ReAssignUATMSO.
		/// </summary>
		private void HandleEventUATMSOStepOnAfterChangeValue(object sender, global::NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			global::NationalInstruments.UI.WindowsForms.NumericEdit numericEdit = (global::NationalInstruments.UI.WindowsForms.NumericEdit)sender;
			string[] tagParts = numericEdit.Tag.ToString().Split(new char[] { ',' });
			if (Convert.ToInt16(tagParts[1]) >= 0 && tagParts[2].Length > 0 && numericEdit.Visible)
			{
				if (numericEdit.DataBindings["Value"].IsBinding)
				{
					numericEdit.DataBindings["Value"].WriteValue();
					frmTMain.currentDataSet.AcceptChanges();
				}
				this.Cursor = global::System.Windows.Forms.Cursors.WaitCursor;
				frmTMain.currentScenario.ReAssignUATMSO((int)numericEdit.Value);
				this.Cursor = (this.ActivatedTouchCtrls ? global::System.Windows.Forms.Cursors.Hand : global::System.Windows.Forms.Cursors.Default);
			}
		}

		/// <summary>
		/// Plain commit of the selected combo item through its SelectedItem binding.
		/// </summary>
		private void HandleEventTOMROnSelectedIndexChanged(object sender, EventArgs e)
		{
			global::System.Windows.Forms.ComboBox comboBox = (global::System.Windows.Forms.ComboBox)sender;
			string[] tagParts = comboBox.Tag.ToString().Split(new char[] { ',' });
			if (Convert.ToInt16(tagParts[1]) >= 0 && tagParts[2].Length > 0 && comboBox.DataBindings["SelectedItem"].IsBinding)
			{
				comboBox.DataBindings["SelectedItem"].WriteValue();
				frmTMain.currentDataSet.AcceptChanges();
			}
		}

		/// <summary>
		/// Writes are skipped while the scenario is loading, so index changes caused by the load
		/// itself do not write back into the dataset.
		/// </summary>
		private void HandleEventMultiSpecialTestOnSelectedIndexChanged(object sender, EventArgs e)
		{
			global::System.Windows.Forms.ComboBox comboBox = (global::System.Windows.Forms.ComboBox)sender;
			string[] tagParts = comboBox.Tag.ToString().Split(new char[] { ',' });
			if (Convert.ToInt16(tagParts[1]) >= 0 && tagParts[2].Length > 0 && !frmTMain.currentScenario.LoadingScenario && comboBox.DataBindings["SelectedItem"].IsBinding)
			{
				comboBox.DataBindings["SelectedItem"].WriteValue();
				frmTMain.currentDataSet.AcceptChanges();
			}
		}

		/// <summary>
		/// Plain commit of the waypoint selection.
		/// </summary>
		private void HandleEventMultiWaypointsByOnSelectedIndexChanged(object sender, EventArgs e)
		{
			global::System.Windows.Forms.ComboBox comboBox = (global::System.Windows.Forms.ComboBox)sender;
			string[] tagParts = comboBox.Tag.ToString().Split(new char[] { ',' });
			if (Convert.ToInt16(tagParts[1]) >= 0 && tagParts[2].Length > 0 && comboBox.DataBindings["SelectedItem"].IsBinding)
			{
				comboBox.DataBindings["SelectedItem"].WriteValue();
				frmTMain.currentDataSet.AcceptChanges();
			}
		}

		/// <summary>
		/// The kernel receives the selected index even when the combo is not bound. In the default
		/// unchecked context an index of -1 (no selection) becomes 255 after the byte cast.
		/// </summary>
		private void HandleEventMultiAntennaConfigurationOnSelectedIndexChanged(object sender, EventArgs e)
		{
			global::System.Windows.Forms.ComboBox comboBox = (global::System.Windows.Forms.ComboBox)sender;
			string[] tagParts = comboBox.Tag.ToString().Split(new char[] { ',' });
			if (Convert.ToInt16(tagParts[1]) >= 0 && tagParts[2].Length > 0)
			{
				if (comboBox.DataBindings["SelectedItem"].IsBinding)
				{
					comboBox.DataBindings["SelectedItem"].WriteValue();
					frmTMain.currentDataSet.AcceptChanges();
				}
				FromUIToKernel.Receiver_AntennaConfiguration((byte)comboBox.SelectedIndex);
			}
		}

		/// <summary>
		/// Starting or stopping the multilateration scenario. The running state is written either
		/// through the binding or straight into column 6 of row 0 of the scenario dataset, and it
		/// is mirrored into column 3 of row 0 of dataSetVersions. Both datasets are accepted so the
		/// new state is not left pending.
		/// </summary>
		private void HandleEventMultiStartStopOnCheckedChanged(object sender, EventArgs e)
		{
			global::System.Windows.Forms.CheckBox checkBox = (global::System.Windows.Forms.CheckBox)sender;
			string[] tagParts = checkBox.Tag.ToString().Split(new char[] { ',' });
			if (Convert.ToInt16(tagParts[1]) >= 0 && tagParts[2].Length > 0)
			{
				if (checkBox.DataBindings["Checked"].IsBinding)
				{
					checkBox.DataBindings["Checked"].WriteValue();
				}
				else
				{
					this.ttgMultilaterationScenario.dataSetScenario.Tables[0].Rows[0][6] = checkBox.Checked;
				}
				this.ttgMultilaterationScenario.dataSetScenario.AcceptChanges();
				frmTMain.mainScreen.dataSetVersions.Tables[0].Rows[0][3] = checkBox.Checked;
				frmTMain.mainScreen.dataSetVersions.Tables[0].AcceptChanges();
			}
			// The running flags below are set even when the Tag check fails, so the checkbox
			// always drives the global scenario state.
			frmTMain.IsScenarioRunning = checkBox.Checked;
			// scenarioTypeSelected is only set on start, so after a stop it still names the
			// multilateration scenario while scenarioRunning falls back to NoScenario.
			frmTMain.scenarioRunning = (frmTMain.IsScenarioRunning ? TPGEUtilities.eScenarioType.MultilaterationScenario : TPGEUtilities.eScenarioType.NoScenario);
			if (frmTMain.IsScenarioRunning)
			{
				frmTMain.scenarioTypeSelected = TPGEUtilities.eScenarioType.MultilaterationScenario;
			}
			// Passes 1 on start and 0 on stop to the power path step, before either branch runs.
			this.DoMakePowerPathEffect(Convert.ToByte(checkBox.Checked));
			// On start, the four TTG7000 modes are switched off, own-aircraft sourcing is
			// suspended and DSP data is sent with 0. The handler then returns, so the stop
			// sequence below runs only when unchecked.
			if (checkBox.Checked)
			{
				this.DoTTG7000TCASMode = false;
				this.DoTTG7000PELRIZAMode = false;
				this.DoTTG7000UATMode = false;
				this.DoTTG7000MRMode = false;
				this.SuspendOwnAircraftSourcing();
				this.DoSendingDatatoDSP(0);
				return;
			}
			this.DoTTG7000TCASMode = true;
			this.DoTTG7000PELRIZAMode = true;
			this.DoTTG7000UATMode = true;
			this.DoTTG7000MRMode = true;
			// The stop sequence halts the kernel scenario, the UATL activity and the periodic data
			// packet timer, in that order.
			FromUIToKernel.Scenario_Stop();
			this.StopDoUATL();
			this.PeriodicDataPacketMsg.Enabled = false;
			// The TCAS display screen may not exist. When it does, its intruder lists are emptied
			// and its timer is stopped so no stale traffic stays on screen.
			if (frmTMain.tcasdisplayScreen != null)
			{
				frmTMain.tcasdisplayScreen.trafficDisplay.LIntruders.Clear();
				frmTMain.tcasdisplayScreen.trafficDisplay.LAPIntruders.Clear();
				frmTMain.tcasdisplayScreen.trafficDisplay.DisplayTimer.Enabled = false;
			}
			frmTMain.ScenarioMode = TPGEUtilities.eTTGScenarioMode.Stop;
			// The waiting background process is released only when the doBackProcessWaitOne flag
			// is set.
			if (this.doBackProcessWaitOne)
			{
				this.doBackProcess.Set();
			}
		}

		/// <summary>
		/// Reacts to the button's Text changing and acts only when the text contains "Loading".
		/// Setting the text back to "Load" raises TextChanged again, but "Load" does not contain
		/// "Loading", so the handler does not loop.
		/// </summary>
		private void HandleEventMultiSLoadOnTextChanged(object sender, EventArgs e)
		{
			global::System.Windows.Forms.Button button = (global::System.Windows.Forms.Button)sender;
			try
			{
				if (button.Text.ToString().Contains("Loading"))
				{
					this.ExplorerStyleViewer_Open(sender, "Open File", eLoadSaveActions.LoadMLatScenario, ".CSV");
					button.Text = "Load";
					// Column 7 of row 0 is reset to the same text, so the bound caption does not
					// return to "Loading".
					frmTMain.currentDataSet.Tables[0].Rows[0][7] = "Load";
				}
			}
			catch (Exception ex)
			{
				// If opening the viewer throws, the caption and column 7 are still reset to
				// "Load", leaving the button usable for another attempt.
				string message = ex.Message;
				button.Text = "Load";
				frmTMain.currentDataSet.Tables[0].Rows[0][7] = "Load";
			}
		}

		/// <summary>
		/// The save counterpart of the load handler, driven by text containing "Saving". It resets
		/// the caption and column 8 of row 0 to "Save", and on failure the catch does the same.
		/// </summary>
		private void HandleEventMultiSSaveOnTextChanged(object sender, EventArgs e)
		{
			global::System.Windows.Forms.Button button = (global::System.Windows.Forms.Button)sender;
			this.Cursor = global::System.Windows.Forms.Cursors.WaitCursor;
			try
			{
				if (button.Text.ToString().Contains("Saving"))
				{
					this.ExplorerStyleViewer_Open(sender, "Save File As", eLoadSaveActions.SaveMLatScenario, ".CSV");
					button.Text = "Save";
					frmTMain.currentDataSet.Tables[0].Rows[0][8] = "Save";
				}
			}
			catch (Exception ex)
			{
				string message = ex.Message;
				button.Text = "Save";
				frmTMain.currentDataSet.Tables[0].Rows[0][8] = "Save";
			}
			// Restored outside the try, so the cursor returns to normal after both success and a
			// caught failure.
			this.Cursor = (this.ActivatedTouchCtrls ? global::System.Windows.Forms.Cursors.Hand : global::System.Windows.Forms.Cursors.Default);
		}

		/// <summary>
		/// Plain commit of the coordinated reply value through its Value binding.
		/// </summary>
		private void HandleEventMultiCoordReplyIOnAfterChangeValue(object sender, global::NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			global::NationalInstruments.UI.WindowsForms.NumericEdit numericEdit = (global::NationalInstruments.UI.WindowsForms.NumericEdit)sender;
			string[] tagParts = numericEdit.Tag.ToString().Split(new char[] { ',' });
			if (Convert.ToInt16(tagParts[1]) >= 0 && tagParts[2].Length > 0 && numericEdit.DataBindings["Value"].IsBinding)
			{
				numericEdit.DataBindings["Value"].WriteValue();
				frmTMain.currentDataSet.AcceptChanges();
			}
		}
	}
}
