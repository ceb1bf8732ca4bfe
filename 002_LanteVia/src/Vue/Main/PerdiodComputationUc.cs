/*
 * Lets the user pick a period of the year and a sky source, then builds a list of sky-light
 * parameters and hands it to the batch generation screen. SpecificTranslation fills both combo
 * boxes and resets the pickers. The validate button goes through SkyPeriodGeneration(object,
 * EventArgs), which checks the dates in GenerateDate and then either computes running skies or
 * reads and filters a chosen weather file. Both paths do the heavy work on a new thread behind a
 * WaitingForm, push the result to Data.BatchGenerationForm.UpdateSkyDataGridView, and go back
 * through Data.MainForm.Invoke to close windows and forget the weather file.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using IBRenderLib;

using LanteVia.Tools.Generic;
using LanteVia.Tools.MultiLanguage;
using LanteVia.EngineWrapper;
using LanteVia.Tools;
using LanteVia.Properties;
using LanteVia.Tools.Vue;

namespace LanteVia.Vue.Main {
	public partial class PerdiodComputationUc : UserControl, IDLSUserControlFunc {
		/// <summary>
		/// Static, so every instance and the DataList property share one list; each running-sky
		/// generation replaces it through GenerateSky.
		/// </summary>
		private static List<IBSkyLightParameter> _dataList = new List<IBSkyLightParameter>();
		public static List<IBSkyLightParameter> DataList {
			get { return PerdiodComputationUc._dataList; }
			set { PerdiodComputationUc._dataList = value; }
		}

		/// <summary>
		/// Set together with _meteoFileReady by _selectMeteoFile_Click and cleared by
		/// CleanMeteoFileData; generation tests the flag, not whether the path is empty.
		/// </summary>
		private string _meteoFilePath;
		private bool _meteoFileReady;

		/// <summary>
		/// Only WEATHER_FILE and RUNNING_SKY are put in the sky combo; TOTAL is never added.
		/// </summary>
		enum SKY_OPTION {WEATHER_FILE, RUNNING_SKY, TOTAL}

		public PerdiodComputationUc(){

			// When IsInDesignMode returns true the controls are not created and the designer
			// fields stay null, so any member touching them would throw.
			if (!ApplicationTool.IsInDesignMode()) {
				this.InitializeComponent();
			}
		}

		#region functions
		/*
		 *	Implement of the interface 
		 **********************************************/
		public void CleanMeteoFileData() {
			MultiLanguageTool multiLang = MultiLanguageTool.GetInstance();
			// Clearing the flag is what makes SkyPeriodGenerationFromWeatherFile refuse to run
			// until a file is picked again.
			this._meteoFilePath = "";
			this._meteoFileReady = false;
			// Runs on the UI thread; the generation workers end by calling it through
			// Data.MainForm.Invoke.
			this._meteoFileLabel.Text = multiLang.GetTranslateMsg(Resources.TL_Select_meteo_file);
		}

		/// <summary>
		/// Order matters: the period combo must be filled before InitializeDateTime, whose call to
		/// ChangeTimeType reads its selected item and does nothing while the combo is empty.
		/// </summary>
		public void SpecificTranslation() {
			MultiLanguageTool multiLang = MultiLanguageTool.GetInstance();
			InitializePeriodTypeComboBox();
			InitializeSkyTypeComboBox();
			InitializeDateTime();

			// The night-skies option is reset to unchecked each time the texts are refreshed.
			this._keepNoLightData.Checked = false;
			this._keepNoLightData.Text = multiLang.GetTranslateMsg(Resources.TL_Keep_Night_Skies);
			
			// Only a chosen file's name is written back; without a file the label keeps its
			// current text.
			if (_meteoFileReady) {
				this._meteoFileLabel.Text = Path.GetFileName(this._meteoFilePath);
			}
		}

		/// <summary>
		/// Both date pickers are bounded to the current calendar year; GenerateDate later keeps
		/// only their month and day.
		/// </summary>
		private void InitializeDateTime() {
			MultiLanguageTool multiLang = MultiLanguageTool.GetInstance();
			int year = DateTime.Now.Year;
			//restrict the format of datetimes from 01/01 -> 31/12
			this._startDateTimePicker.MinDate = new DateTime(year, 1, 1);
			this._startDateTimePicker.MaxDate = new DateTime(year, 12, 31);
			this._endDateTimePicker.MinDate = new DateTime(year, 1, 1);
			this._endDateTimePicker.MaxDate = new DateTime(year, 12, 31);

			//initialize hour format
			this._startHourDT.Format = DateTimePickerFormat.Custom;
			this._startHourDT.CustomFormat = "HH:mm";
			// ParseExact with only hour and minute gives today's date at that time; only the time
			// part is used.
			this._startHourDT.Value = DateTime.ParseExact("00:00", "HH:mm", CultureInfo.InvariantCulture);

			this._endHourDT.Format = DateTimePickerFormat.Custom;
			this._endHourDT.CustomFormat = "HH:mm";
			this._endHourDT.Value = DateTime.ParseExact("23:59", "HH:mm", CultureInfo.InvariantCulture);

			//verify the actual culture to match with the date style
			if (multiLang.ActualCulture.Contains("fr")) { //{day}/{month}
				this._startDateTimePicker.Format = DateTimePickerFormat.Custom;
				this._startDateTimePicker.CustomFormat = "dd / MM";
				this._endDateTimePicker.Format = DateTimePickerFormat.Custom;
				this._endDateTimePicker.CustomFormat = "dd / MM";
			}
			else { //{month}/{day}
				this._startDateTimePicker.Format = DateTimePickerFormat.Custom;
				this._startDateTimePicker.CustomFormat = "MM / dd";
				this._endDateTimePicker.Format = DateTimePickerFormat.Custom;
				this._endDateTimePicker.CustomFormat = "MM / dd";
			}

			//set the values
			this._endDateTimePicker.Value = DateTime.ParseExact("3112", "ddMM", CultureInfo.InvariantCulture); 
			this._startDateTimePicker.Value = DateTime.ParseExact("0101", "ddMM", CultureInfo.InvariantCulture);
			
			//set the initial type.
			this.ChangeTimeType(null, null);
		}

		//initialize the methods to generate the ciels
		private void InitializePeriodTypeComboBox() {
			MultiLanguageTool multiLang = MultiLanguageTool.GetInstance();

			//clear the items
			this._periodTypeComboBox.Items.Clear();

			//here initialize the values
			this._periodTypeComboBox.Items.Add(
				new ComboBoxItem<M_PERIOD_TYPE>(multiLang.GetTranslateMsg(Resources.TL_Period_FULLDAYS),
					M_PERIOD_TYPE.M_PERIOD_TYPE_FULLDAYS, Resources.TL_Period_FULLDAYS)
				);
			this._periodTypeComboBox.Items.Add(
				new ComboBoxItem<M_PERIOD_TYPE>(multiLang.GetTranslateMsg(Resources.TL_Period_HOURSPERDAY),
					M_PERIOD_TYPE.M_PERIOD_TYPE_HOURSPERDAY, Resources.TL_Period_HOURSPERDAY)
				);
			this._periodTypeComboBox.Items.Add(
				new ComboBoxItem<M_PERIOD_TYPE>(multiLang.GetTranslateMsg(Resources.TL_Period_STARTEND),
					M_PERIOD_TYPE.M_PERIOD_TYPE_STARTEND, Resources.TL_Period_STARTEND)
				);
			// Selecting index 0 here does not fire ChangeTimeType, because
			// SelectionChangeCommitted is raised only by user changes.
			this._periodTypeComboBox.SelectedIndex = 0;
		}

		private void InitializeSkyTypeComboBox() {
			MultiLanguageTool multiLang = MultiLanguageTool.GetInstance();
			this._skyTypeComboBox.Items.Clear();

			this._skyTypeComboBox.Items.Add(
				new ComboBoxItem<SKY_OPTION>(multiLang.GetTranslateMsg(Resources.TL_Weather_File),
					SKY_OPTION.WEATHER_FILE, Resources.TL_Weather_File)
				);
			this._skyTypeComboBox.Items.Add(
				new ComboBoxItem<SKY_OPTION>(multiLang.GetTranslateMsg(Resources.TL_Running_Sky),
					SKY_OPTION.RUNNING_SKY, Resources.TL_Running_Sky)
				);
			// As with the period combo, this does not fire ChangeWeatherType, so the visibility of
			// the weather-file controls is left as it was.
			this._skyTypeComboBox.SelectedIndex = 0;
		}

		/*
		 *	Since the skies types are modified, the datetime
		 *	must be modifed depending on a specific type.
		 **********************************************/
		private void ChangeTimeType(object sender, EventArgs e) {
			ComboBoxItem<M_PERIOD_TYPE> currentItem = this._periodTypeComboBox.SelectedItem as ComboBoxItem<M_PERIOD_TYPE>;

			if (currentItem != null) {
				MultiLanguageTool multiLang = MultiLanguageTool.GetInstance();
				switch (currentItem.Value) {
					case M_PERIOD_TYPE.M_PERIOD_TYPE_FULLDAYS:
						// Full days lock the hours to 00:00–23:59 so the user cannot narrow them.
						this._startHourDT.Enabled = false;
						this._startHourDT.Value = DateTime.ParseExact("00:00", "HH:mm", CultureInfo.InvariantCulture);
						this._endHourDT.Enabled = false;
						this._endHourDT.Value = DateTime.ParseExact("23:59", "HH:mm", CultureInfo.InvariantCulture);
						this._descriptionLabel.Text = multiLang.GetTranslateMsg(Resources.TL_PeriodDescription_FULLDAY);

						break;
					case M_PERIOD_TYPE.M_PERIOD_TYPE_HOURSPERDAY:
						//days
						this._startHourDT.Enabled = true;
						this._startHourDT.Value = DateTime.ParseExact("08:00", "HH:mm", CultureInfo.InvariantCulture);
						this._endHourDT.Enabled = true;
						this._endHourDT.Value = DateTime.ParseExact("18:00", "HH:mm", CultureInfo.InvariantCulture);
						this._descriptionLabel.Text = multiLang.GetTranslateMsg(Resources.TL_Period_HOURSPERDAY);
						break;
					case M_PERIOD_TYPE.M_PERIOD_TYPE_STARTEND:
						this._startHourDT.Enabled = true;
						this._startHourDT.Value = DateTime.ParseExact("08:00", "HH:mm", CultureInfo.InvariantCulture);
						this._endHourDT.Enabled = true;
						this._endHourDT.Value = DateTime.ParseExact("18:00", "HH:mm", CultureInfo.InvariantCulture);
						this._descriptionLabel.Text = multiLang.GetTranslateMsg(Resources.TL_Period_STARTEND);
						break;
				}
			}

		}

		/*
		 *	Functions to generate the skies
		 **********************************************/
		private void GenerateSkyStartEnd(DateTime start, DateTime end) {
			// Each of these three helpers replaces the shared static list rather than adding to
			// it.
			_dataList = BaseDataRepresentation.GetInstance().GenerateSkiesHoursStartEnd(start, end);
		}

		private void GenerateSkyHoursPerDay(DateTime start, DateTime end) {
			_dataList = BaseDataRepresentation.GetInstance().GenerateSkiesHoursPerDay(start, end);
		}

		private void GenerateSkyFromSunriseToSunset(DateTime start, DateTime end) {
			_dataList = BaseDataRepresentation.GetInstance().GenerateSkiesFromSunriseToSunset(start, end);
		}

		/// <summary>
		/// FULLDAYS maps to the sunrise-to-sunset generator, HOURSPERDAY and DEFENITION to the
		/// hours-per-day generator, STARTEND to the start-end generator.
		/// </summary>
		private bool GenerateSky(DateTime start, DateTime end, M_PERIOD_TYPE type) {

			BaseDataRepresentation data = BaseDataRepresentation.GetInstance();

			bool generate = false;

			switch (type) {
				case M_PERIOD_TYPE.M_PERIOD_TYPE_FULLDAYS:
					GenerateSkyFromSunriseToSunset(start, end);
					generate = true;
					break;
				case M_PERIOD_TYPE.M_PERIOD_TYPE_HOURSPERDAY:
				case M_PERIOD_TYPE.M_PERIOD_TYPE_DEFENITION:
					GenerateSkyHoursPerDay(start, end);
					generate = true;
					break;
				case M_PERIOD_TYPE.M_PERIOD_TYPE_STARTEND:
					GenerateSkyStartEnd(start, end);
					generate = true;
					break;
			}
			// Returns false only for a type none of the cases handles, and in that case the list
			// is left untouched.
			return generate;
		}
		

		/// <summary>
		/// Builds start and end in year 2020 from the pickers' month and day plus the hour pickers'
		/// hour and minute; 2020 is a leap year, so every month and day the pickers allow exists in
		/// it. On a bad range it shows a popup itself and returns false.
		/// </summary>
		private bool GenerateDate(out DateTime start, out DateTime end, M_PERIOD_TYPE type) {
			MultiLanguageTool multiLang = MultiLanguageTool.GetInstance();

			bool bGoodExecution = true; 
			switch (type) {
				case M_PERIOD_TYPE.M_PERIOD_TYPE_FULLDAYS:
					// Example: 15/03 at 08:00 to 20/03 at 18:00 gives start 2020-03-15 08:00 and
					// end 2020-03-20 18:00.
					start = new DateTime(2020, this._startDateTimePicker.Value.Month, this._startDateTimePicker.Value.Day, this._startHourDT.Value.Hour, this._startHourDT.Value.Minute, 0);
					end = new DateTime(2020, this._endDateTimePicker.Value.Month, this._endDateTimePicker.Value.Day, this._endHourDT.Value.Hour, this._endHourDT.Value.Minute, 0);

					// An end equal to or before the start is rejected, so a range cannot run
					// across the new year; 31/12 to 01/01 fails.
					if(end.Ticks - start.Ticks <= 0) {
						PopUp errorpopup = new PopUp();
						errorpopup.Text = multiLang.GetTranslateMsg(Resources.TL_SkyGenerationIssue);
						errorpopup.Label.Text = multiLang.GetTranslateMsg(Resources.TL_SkyGenerationDateStartEndIssue);
						errorpopup.ShowDialog();
						bGoodExecution = false;
					}
					break;
				case M_PERIOD_TYPE.M_PERIOD_TYPE_DEFENITION:
					//regarding the iso 
					start = new DateTime(2020, 1, 1, 8, 0, 0);
					end = new DateTime(2020, 12, 31, 18, 0, 0);
					break;
				case M_PERIOD_TYPE.M_PERIOD_TYPE_STARTEND:
					start = new DateTime(2020, this._startDateTimePicker.Value.Month, this._startDateTimePicker.Value.Day, this._startHourDT.Value.Hour, this._startHourDT.Value.Minute, 0);
					end = new DateTime(2020, this._endDateTimePicker.Value.Month, this._endDateTimePicker.Value.Day, this._endHourDT.Value.Hour, this._endHourDT.Value.Minute, 0);
					if (end.Ticks - start.Ticks <= 0) {
						PopUp errorpopup = new PopUp();
						errorpopup.Text = multiLang.GetTranslateMsg(Resources.TL_SkyGenerationIssue);
						errorpopup.Label.Text = multiLang.GetTranslateMsg(Resources.TL_SkyGenerationDateStartEndIssue);
						errorpopup.ShowDialog();
						bGoodExecution = false;
					}
					break;
				case M_PERIOD_TYPE.M_PERIOD_TYPE_HOURSPERDAY:
					start = new DateTime(2020, this._startDateTimePicker.Value.Month, this._startDateTimePicker.Value.Day, this._startHourDT.Value.Hour, this._startHourDT.Value.Minute, 0);
					end = new DateTime(2020, this._endDateTimePicker.Value.Month, this._endDateTimePicker.Value.Day, this._endHourDT.Value.Hour, this._endHourDT.Value.Minute, 0);
					// Both the whole span and the daily window must be positive. Example: 01/01
					// 18:00 to 31/12 08:00 passes the first test but fails the second, because
					// 08:00 is before 18:00.
					if (end.Ticks - start.Ticks > 0 && end.TimeOfDay.Ticks - start.TimeOfDay.Ticks > 0) {
					}
					else {
						PopUp errorpopup = new PopUp();
						errorpopup.Text = multiLang.GetTranslateMsg(Resources.TL_SkyGenerationIssue);
						errorpopup.Label.Text = multiLang.GetTranslateMsg(Resources.TL_SkyGenerationDateStartEndIssue);
						errorpopup.ShowDialog();
						bGoodExecution = false;
					}
					break;
				// The out parameters must still be assigned, so they get default values along with
				// the unknown-method popup.
				default:
					start = default(DateTime);
					end = default(DateTime);
					PopUp errorpopup2 = new PopUp();
					errorpopup2.Text = multiLang.GetTranslateMsg(Resources.TL_SkyGenerationIssue);
					errorpopup2.Label.Text = multiLang.GetTranslateMsg(Resources.TL_SkyGenerationDateUnknowMethod);
					errorpopup2.ShowDialog();
					bGoodExecution = false;
					break;
			}

			return bGoodExecution;
		}

		/*
		 *	Here generate the period with 
		 *	the running skies methods.
		 **********************************************/
		private void SkyPeriodGeneration(M_PERIOD_TYPE type) {

			MultiLanguageTool multiLang = MultiLanguageTool.GetInstance();
			WaitingForm waitingForm = new WaitingForm();

			DateTime start, end;
			// keepAltiBeloxZero stays true here, and keepNoEnergy follows the night-skies
			// checkbox.
			bool keepAltiBeloxZero = true;
			bool keepNoEnergy = true;

			//Verify the input.
			if (!GenerateDate(out start, out end, type)) {
				return;
			}

			//recover the type from a boolean
			if (this._keepNoLightData.Checked) {
				keepNoEnergy = true;
			}
			else {
				keepNoEnergy = false;
			}

			//create the skies list
			_dataList.Clear();

			//here instanciat a waiting window
			waitingForm.Show();
			// Before this the shared list has been cleared, and just below the batch screen's
			// weather file name is set to empty so these skies are not paired with an earlier
			// file.
			waitingForm.StartWaiting();

			//Generate the Skies
			Data.BatchGenerationForm.MeteoFileName = "";

			// start, end and type are captured by the lambda, so later edits to the pickers do not
			// change a running job; the thread replaces _dataList through GenerateSky and hands it
			// to the batch screen.
			Thread thread = new Thread(() => {
				SkyListFiler filter = new SkyListFiler(type, keepNoEnergy, keepAltiBeloxZero, 7,
					start.Month, start.Day, start.Hour, end.Month, end.Day, end.Hour);

				if (GenerateSky(start, end, type)) {

					//here update the data grid view of the other uc
					Data.BatchGenerationForm.UpdateSkyDataGridView(_dataList, type);

					//stop the waiting
					waitingForm.StopWaiting();

					// Form closing is sent to the UI thread through Data.MainForm.Invoke; the
					// parent is closed only if it is still visible.
					Data.MainForm.Invoke((MethodInvoker)delegate {

						//close the waiting
						waitingForm.Close();

						//close the popup
						if (this.ParentForm.Visible) {
							this.ParentForm.Close();
						}
					});
				}
				else {
					//stop the waiting
					waitingForm.StopWaiting();

					// On the failure branch the waiting form and parent are closed before the
					// unknown-method popup is shown as a modal dialog.
					Data.MainForm.Invoke((MethodInvoker)delegate {

						//showup a popup
						PopUp popup = new PopUp();

						//close the waiting
						waitingForm.Close();

						//close the popup
						if (this.ParentForm.Visible) {
							this.ParentForm.Close();
						}

						popup.Text = multiLang.GetTranslateMsg(Resources.TL_SkyGenerationIssue);
						popup.Label.Text = multiLang.GetTranslateMsg(Resources.TL_SkyGenerationDateUnknowMethod);
						popup.ShowDialog();
					});
				}

				// This runs after either branch, on the UI thread through Data.MainForm.Invoke, so
				// the selected weather file is forgotten whether or not generation succeeded.
				Data.MainForm.Invoke((MethodInvoker)delegate {
					this.CleanMeteoFileData();
				});
			});
			thread.Start();
		}

		/*
		 *	Regarding the sky option generate 
		 *	the element with a default file or the skies generation
		 ***********************************************************/
		private void SkyPeriodGenerationFromWeatherFile(M_PERIOD_TYPE periodType) {
			List<IBSkyLightParameter> dataList;
			SkyListFiler filter;

			DateTime start, end;
			bool keepAltiBeloxZero = true;
			bool keepNoEnergy = true;

			//Verify the input data.
			if (!GenerateDate(out start, out end, periodType)) {
				return;
			}

			//recover the type from a boolean
			if (this._keepNoLightData.Checked) {
				keepNoEnergy = true;
			}
			else {
				keepNoEnergy = false;
			}

			//need the meteo file to acces the data
			if (this._meteoFileReady) {
				//get the ciels
				dataList = WeatherFileParser.GetGenSkyAssociateToWeatherFile(this._meteoFilePath, true);

				//create the filter and apply it.
				filter = new SkyListFiler(periodType, keepNoEnergy, keepAltiBeloxZero, 7,
					start.Month, start.Day, start.Hour, end.Month, end.Day, end.Hour);

				// The waiting window and thread are only created when parsing produced at least
				// one sky.
				if (dataList.Count > 0) {
					WaitingForm waitingForm = new WaitingForm();

					//here instanciat a waiting window
					waitingForm.Show();
					waitingForm.StartWaiting();

					Data.BatchGenerationForm.MeteoFileName = "";
					// The lambda reassigns the captured local dataList with the filtered list, so
					// the branches below see the filtered result.
					Thread thread = new Thread(() => {
						//filter the list
						dataList = filter.DoFilter(dataList);

						// When the filter keeps nothing, only the waiting form closes; the parent
						// stays open so the user can change the period.
						if (dataList.Count <= 0) {
							Data.MainForm.Invoke((MethodInvoker)delegate {
								MultiLanguageTool multiLang2 = MultiLanguageTool.GetInstance();
								PopUp popup2 = new PopUp();
								string message = multiLang2.GetTranslateMsg(Resources.TL_NoSkiesToGenerate);

								//close the waiting
								waitingForm.StopWaiting();
								waitingForm.Close();

								popup2.Text = multiLang2.GetTranslateMsg(Resources.TL_Close);
								popup2.Label.Text = message;
								popup2.OkButton.Text = multiLang2.GetTranslateMsg(Resources.TL_OK);
								popup2.ShowDialog();
							});
						}
						else {
							// The file name is taken from the chosen path on the worker thread; it
							// must be set before the grid update so the batch screen pairs the
							// skies with this file.
							Data.BatchGenerationForm.MeteoFileName = Path.GetFileName(this._meteoFilePath);
							Data.BatchGenerationForm.UpdateSkyDataGridView(dataList, periodType);

							//stop the waiting
							waitingForm.StopWaiting();

							// Success path: after the grid update, the waiting form and the
							// visible parent are closed on the UI thread.
							Data.MainForm.Invoke((MethodInvoker)delegate {
								//close the waiting
								waitingForm.Close();

								//close the popup
								if (this.ParentForm.Visible) {
									this.ParentForm.Close();
								}
							});
						}

						// Runs after either branch, so the file must be picked again for the next
						// generation.
						Data.MainForm.Invoke((MethodInvoker)delegate {
							this.CleanMeteoFileData();
						});
					});
					thread.Start();
				}
				else {
					// The parse returned an empty list; nothing is filtered and the chosen file is
					// kept.
					MultiLanguageTool multiLang = MultiLanguageTool.GetInstance();
					PopUp popup = new PopUp();
					string message = multiLang.GetTranslateMsg(Resources.TL_No_weather_file_selected);

					popup.Text = multiLang.GetTranslateMsg(Resources.TL_Close);
					popup.Label.Text = message;
					popup.OkButton.Text = multiLang.GetTranslateMsg(Resources.TL_OK);
					popup.ShowDialog();
				}
			}
			else {
				// No file has been picked since the last reset, so nothing is parsed.
				MultiLanguageTool multiLang = MultiLanguageTool.GetInstance();
				PopUp popup = new PopUp();
				string message = multiLang.GetTranslateMsg(Resources.TL_WEATHER_FILE_NO_DATA);

				popup.Text = multiLang.GetTranslateMsg(Resources.TL_Close);
				popup.Label.Text = message;
				popup.OkButton.Text = multiLang.GetTranslateMsg(Resources.TL_OK);
				popup.ShowDialog();
			}
		}

		/*
		 *	Select the actual function 
		 **********************************************/
		private void SkyPeriodGeneration(object sender, EventArgs e) {
			// Both combos need a selected item; SpecificTranslation sets index 0 in each. With an
			// empty combo the as cast yields null and reading Value would throw.
			ComboBoxItem<SKY_OPTION> skyItem = this._skyTypeComboBox.SelectedItem as ComboBoxItem<SKY_OPTION>;
			ComboBoxItem<M_PERIOD_TYPE> periodItem = this._periodTypeComboBox.SelectedItem as ComboBoxItem<M_PERIOD_TYPE>;
			// Any option other than RUNNING_SKY, including WEATHER_FILE, goes to the weather-file
			// path.
			if (skyItem.Value == SKY_OPTION.RUNNING_SKY) {
				this.SkyPeriodGeneration(periodItem.Value);
			}
			else {
				this.SkyPeriodGenerationFromWeatherFile(periodItem.Value);
			}
		}
		
		/*
		 *	Function to generate directly 
		 *	the EN 17037:2018 ISO conformity
		 **********************************************/
		public void GenerateEN170372018() {
			// Uses the fixed whole-year 08:00–18:00 range. CleanMeteoFileData runs here as soon as
			// the worker starts, and the worker calls it again when it ends.
			this.SkyPeriodGeneration(M_PERIOD_TYPE.M_PERIOD_TYPE_DEFENITION);
			this.CleanMeteoFileData();
		}
		#endregion



		/*
		 *	Function to select the meteo file 
		 **********************************************/
		private void _selectMeteoFile_Click(object sender, EventArgs e) {
			// Cancelling the dialog leaves the previous file, label and ready flag unchanged.
			string inipath = PathTools.GetWeatherPath();

			//get the data
			this._fileDialog.InitialDirectory = inipath;
			this._fileDialog.FileName = "";
			_fileDialog.Filter = "All weather files (*.epw,*.wea)|*.epw;*wea" +
				"|EnergyPlus weather files (*.epw)|*.epw" +
				"|Ecotect weather file (*.wea)|*.wea" +
				"|All files (*.*)|*.*";
			// Only an OK result records the path and marks the file ready for
			// SkyPeriodGenerationFromWeatherFile.
			if (this._fileDialog.ShowDialog() == DialogResult.OK) {
				_meteoFilePath = this._fileDialog.FileName;
				_meteoFileLabel.Text = Path.GetFileName(this._meteoFilePath);
				_meteoFileReady = true;
			}
		}

		/// <summary>
		/// Shows the weather-file label and picker button only for the weather-file option; other
		/// values leave their visibility unchanged.
		/// </summary>
		private void ChangeWeatherType(object sender, EventArgs e) {
			ComboBoxItem<SKY_OPTION> currentItem = this._skyTypeComboBox.SelectedItem as ComboBoxItem<SKY_OPTION>;

			if (currentItem != null) {
				MultiLanguageTool multiLang = MultiLanguageTool.GetInstance();
				switch (currentItem.Value) {
					case SKY_OPTION.WEATHER_FILE:
						this._meteoFileLabel.Visible = true;
						this._selectMeteoFile.Visible = true;
						break;
					case SKY_OPTION.RUNNING_SKY:
						this._meteoFileLabel.Visible = false;
						this._selectMeteoFile.Visible = false;
						break;
				}
			}
		}
	}
}
