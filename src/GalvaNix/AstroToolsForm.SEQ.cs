/*
 * Runs a timed shooting sequence taken from sequenceTable. The start/stop click checks the inputs,
 * loads the first entry and starts a bulb exposure or a shot, or arms a start delay. After that,
 * two handlers take turns on BulbTimer's Elapsed event. SEQExposureHandler counts exposure and
 * processing seconds, then swaps itself out for SEQExposureWaitHandler, which counts down the
 * pause, advances shots, entries and rounds, and swaps back when it starts the next exposure.
 * exposureStatus, shotActive, bulbActive, TakenBulbExposureTime and ExposureTimeValue are shared
 * by all three; cancelSequence and pauseSequence are acted on at the next tick.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using Microsoft.Win32;
using ASCOM.DriverAccess;


namespace GalvaNix
{
	public partial class AstroToolsForm : Form
	{
		#region sequence

		//EVENTHANDLERS
		public void button_SEQ_StartStop_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The same button also stops: while a shot, bulb, wait or processing phase runs, a
				// click cancels instead of starting.
				if (shotActive || bulbActive || exposureStatus == ExposureStatus.waitActive  || exposureStatus == ExposureStatus.processingActive ) 
				{
					// A running shot isn't interrupted; only cancelSequence is set, and the timer
					// handlers end the sequence once the shot is over.
					if (shotActive)
					{
						sequenceTable.setStatusActualEntry("Sequence will be canceled after this shot", Color.Orange);
						cancelSequence = true;
					}
					else
					{
				
						// The bulb must be released through the same path that opened it: the SDK
						// when live view is usable and mode 0, mode 1 for serial, anything else
						// for parallel. Only an open bulb is released.
						if (exposureStatus == ExposureStatus.bulbActive)
						if (!noLiveViewModel && serialParallelMode==0)
							Cam.BulbStop();
						else if (serialParallelMode==1)
							Cam.BulbStop350DSerial();						
						else
							Cam.BulbStop350DParallel();
					
						// Bulb, wait and processing phases end at once, and pause is reset.
						this.stop_SEQ();
						exposureStatus = ExposureStatus.noExposure;
						sequenceTable.setStatusActualEntry("canceled by user", Color.White);
						disable_button(button_SEQ_Pause);
						pauseSequence = false;
					}
					// Returning here skips the enable_button at the end, so a stop never
					// re-enables pause.
					return;
				}
				else
				{

					// A checked start date replaces the delay box: the delay becomes the whole
					// seconds until that time, e.g. a start 90.7 s ahead gives 90 because the cast
					// truncates.
					if (dateTimePicker_Sequence.Checked)
					{
						if(dateTimeSequenceStart<DateTime.Now)
						{
							MessageBox.Show("Start date of sequence is in the past!");
							return;
						}
						else
						{
							// calculate seconds from now
							TimeSpan diff = dateTimeSequenceStart.Subtract(DateTime.Now);
							DelayTimeValue = (int) diff.TotalSeconds;  
						}
					}
					else if (!Int32.TryParse(textbox_DelayValue.Text, out DelayTimeValue) || DelayTimeValue < 0)
					{
						// A negative or non-numeric delay is rejected, and the box is reset to 0.
						MessageBox.Show("Invalid Input. Enter delay time in seconds (>=0)");
						textbox_DelayValue.Select();
						textbox_DelayValue.Text = "0";
						return;
					}
					// A positive delay makes the wait handler label its countdown as the sequence
					// start; it clears the flag when the countdown ends.
					if (DelayTimeValue>0)
						waitSEQforStart=true;


					// The dialog repeats until Abort (no start), Ignore (also sets
					// ignoreLowBattery so later rounds don't ask), or Retry with a live
					// connection; a Retry while disconnected sleeps one second after a failed
					// tryReconnect and asks again.
					if (checkBox_checkLowBattery.Checked && (uint) this.BatteryLevelValue <= lowBatteryLevel)
					{
						bool oneMore = true;
						DialogResult result = DialogResult.None;
						batteryChangeMode=true;
						while (oneMore)
						{
							result = MessageBox.Show("Battery low. Change battery and press Retry or press Abort to stop sequence or press Ignore to go on", "GalvaNix", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Question);
							if (result == DialogResult.Abort)
							{
								return;
							}
							else if (result == DialogResult.Retry)
							{
								if (connectionLost)
								{
									if (!tryReconnect())
										Thread.Sleep(1000);
									else
										oneMore = false;
								}
								else
								    oneMore = false;
							}
							else
							{
								oneMore = false;
								ignoreLowBattery=true;
							}

						}
						batteryChangeMode=false;
						// If the connection is still lost after the dialog, e.g. after Ignore, the
						// connect button handler is run and the start is abandoned.
						if (connectionLost)
						{
							button_ConnectEOS_Click(this, new System.EventArgs()); // like pressing connectbutton
							MessageBox.Show("Connection lost");
							errorHandler.writeStatusStrip(toolStripStatusLabel, "Connection lost", Color.Black);
							return;
						}

					}
				    
                    // Dithering needs PHD: the checkbox handler is re-run with null arguments, and
                    // if it throws, the start is abandoned.
                    if (checkBox_Dither.Checked && !phdControl.phdConnected())
					{
						try
						{
							checkBox_Dither_CheckedChanged(null, null);
						}
						catch
						{							
							MessageBox.Show("PHD is not connected. Server enabled ?");
							label_PHDStatus.Text = "PHD: not connected";
							return;
						}
					}					

					// These calls come before the mirror lock check and startSequence, which use
					// mirrorLock and noiseReduction.
					this.resetSequenceInfos();
					this.GetNoiseReductionStatus();
                    this.GetMLockStatus();
                    // NoiseRudction will occur in sequencetable

					if (mirrorLock > 0 && serialParallelMode == 0 || mirrorLock > 0 && ModeValue != AEMODE_BULB && TvValue != (uint)EDSDKDefs.TvDefs.Tv_Bulb)
					{
						// Reached when mirror lock is on and either the SDK path is selected or
						// the camera is neither in bulb mode nor at a bulb Tv; && binds before ||,
						// so mirror lock needs a bulb exposure over a serial or parallel cable.
						MessageBox.Show("Turn off Mirror Locking or set bulb exposure and use serial or parallel cable.");
						return;
					}

                    // Check_Sequence returns true when the table can't run with the current mode
                    // and Tv/Av lists.
                    if (sequenceTable.Check_Sequence((uint)ModeValue, TvPropertiesStrings, AvPropertiesStrings))
					{
						MessageBox.Show("Cannot execute sequence");
						return;
					}

					// An empty or missing root folder opens the folder picker; the start is
					// abandoned only if the box is still empty afterwards.
					if (!check_Folder(textBox_SEQ_RootFolder.Text))
					{
						button_SEQ_RootFolder_Click(this, new System.EventArgs());
						if (textBox_SEQ_RootFolder.Text == "")
						{
							debugLogger.Write("No folder set. User has to choose folder.");
							MessageBox.Show("No folder set");
							return;
						}
					}

                    // this starts the sequence, contains the pictures counter shots
					seqEntries = sequenceTable.startSequence(noiseReduction);
					// seqEntries holds the count from startSequence and is counted down by the
					// wait handler; the first entry's Shots drives the shot loop, and its Type is
					// kept for the type-change check.
					seqActualEntry = sequenceTable.getNextSequenceEntry();
					seqShots = seqActualEntry.Shots;
					seqInfo.actualEntryType = seqActualEntry.Type;					
					
					// An entry with zero shots only shows a message; nothing is started.
					if (seqShots > 0)
					{						
						Set_SEQ_SaveToCamera();
						set_SEQ_Iso(seqActualEntry.Iso);
						// Check first if column Tv is readonly --> than don't set value (because Bulb is needed)
						if (dataGridView_SEQ_Shooting.Columns[TVHEADER].ReadOnly == false)
							set_SEQ_Tv(seqActualEntry.Tv);
						if (dataGridView_SEQ_Shooting.Columns[AVHEADER].ReadOnly == false)
							set_SEQ_Av(seqActualEntry.Av);

						// Telescope data is written to a new information file before the first
						// exposure; Convert.ToInt32 throws on a non-numeric diameter or focal
						// length, which reaches the catch below and stops the sequence.
						if (checkBox_SEQ_SaveInformation.Checked)
						{
							infos.Telescope = textBox_TelescopeName.Text;
							infos.Diameter = Convert.ToInt32(textBox_TelescopeDiameter.Text);
							infos.FocalLength = Convert.ToInt32(textBox_TelescopeFocalLength.Text);
							infos.Filter = textBox_Accessories.Text;
							infos.Photograph = textBox_Photograph.Text;
							infos.Site = textBox_Site.Text;
							infos.RA = ascomInfos.rightascString;
							infos.DEC = ascomInfos.decString;
							infos.Object = textBox_SEQ_Object.Text;
							infos.Dithering = this.checkBox_Dither.Checked.ToString();
							infos.Rotation = this.numericUpDown_RotateCrosshair.Value.ToString("##.##");
							// The time of day gives the name part, e.g. 21:05:09 gives 21h05m09s,
							// prefixed by the date and followed by "_" and the object name when
							// one is given.
							string fileName = DateTime.Now.TimeOfDay.Hours.ToString("00") + "h"
								+ DateTime.Now.TimeOfDay.Minutes.ToString("00") + "m"
								+ DateTime.Now.TimeOfDay.Seconds.ToString("00") + "s";
							if (textBox_SEQ_Object.Text =="")
							{
								MireRo.openInformationFile(this.textBox_SEQ_RootFolder.Text, DateTime.Now.ToString("yy-MM-dd") + "_" + fileName);
							}
							else
							{
								MireRo.openInformationFile(this.textBox_SEQ_RootFolder.Text, DateTime.Now.ToString("yy-MM-dd") + "_" + fileName + "_" +textBox_SEQ_Object.Text);
							}
							MireRo.WriteInformationToFile(infos, sequenceTable);
						}				

						// Bulb applies in bulb mode or in manual mode at a bulb Tv. TvBulb is the
						// length in seconds, and the interval adds the pause, e.g. TvBulb 300 and
						// Pause 10 give 310.
						if (ModeValue == AEMODE_BULB || (ModeValue == AEMODE_MANUAL && TvValue == (uint)EDSDKDefs.TvDefs.Tv_Bulb))
						{
							this.ExposureTimeValue = seqActualEntry.TvBulb;
							this.seqIntervalTimeValue = ExposureTimeValue + seqActualEntry.Pause;
							// getStringRA takes hours, hence the division by 3600; 300 s becomes
							// about 0.083 h.
							label_ActExpTime_Overall.Text=Helper.HelperClass.getStringRA(this.ExposureTimeValue/3600.0);
							label_ActExpTime_Remaining.Text = label_ActExpTime_Overall.Text;
							label_ActExpTime_Elapsed.Text="0h 0m 0s"; // or else sometimes the label isnt updated
							((Label)seqRC_Form.Controls["label_ActExpTime_Overall"]).Text = Helper.HelperClass.getStringRA(this.ExposureTimeValue/3600.0);
							((Label)seqRC_Form.Controls["label_ActExpTime_Remaining"]).Text = label_ActExpTime_Overall.Text;
							((Label)seqRC_Form.Controls["label_ActExpTime_Elapsed"]).Text="0h 0m 0s"; // or else sometimes the label isnt updated
							// set before bulbstart
							if (this.DelayTimeValue == 0)
							{
								if (!noLiveViewModel)
									Set_SEQ_SaveToCamera();  // Set him last, because live camera cable hassle
								
								// With mirror lock over a cable, the mirror is pulsed first; for
								// Light frames the UI thread then sleeps the entry's pause before
								// the bulb opens, e.g. Pause 5 blocks for 5000 ms.
								if (mirrorLock > 0 && serialParallelMode > 0)
								{
									debugLogger.Write("Mirror Lock enabled. Starting mirror lock");
									debugLogger.Write("Starting mirror lock");
									PulseMirrorLock();
									if (seqActualEntry.Type.Equals("Light"))
									{
										string labelString = "Mirror Lock active";
										this.label_SeqAction.Text = labelString;
										((Label)seqRC_Form.Controls["label_SeqAction"]).Text= labelString;
										Thread.Sleep(seqActualEntry.Pause*1000);
									}								

								}


								// The same three-way choice as the bulb stop, so start and stop
								// use the same line: SDK, the serial port from comboBox_COM, or
								// the parallel port and pin index.
								if (noLiveViewModel==false && serialParallelMode==0)
								{
									Cam.BulbStart(); 
								}
								else if(serialParallelMode==1)
								{
									Cam.BulbStart350DSerial((String) this.comboBox_COM.SelectedItem);
								}
								else
								{
									Cam.BulbStart350DParallel((String)this.comboBox_ParPort.SelectedItem, comboBox_ParPin.SelectedIndex);
								}	
								string labelString1 = "Bulb exposure active";
								this.label_SeqAction.Text = labelString1;
								((Label)seqRC_Form.Controls["label_SeqAction"]).Text = labelString1;
							}
							
							this.start_SEQ();
							bulbActive=true;
							exposureStatus = ExposureStatus.bulbActive;							
							// With a start delay nothing is exposed yet: the wait handler starts the first exposure.
							if (this.DelayTimeValue > 0) { bulbActive = false; exposureStatus = ExposureStatus.waitActive; }
						}
						else
						{
							// Shot mode takes ExposureTimeValue from the description of the
							// current Tv value and fires at once only without a delay; with a
							// delay it is downgraded to waitActive as for bulb.
							shotActive=true;
							this.ExposureTimeValue = Convert.ToInt32(GetDescription((EDSDKDefs.TvTimeDefs)TvValue));
							if (this.DelayTimeValue == 0)
							{
								Cam.TakePicture();
							}
							this.start_SEQ();
							exposureStatus = ExposureStatus.shotActive;
							if (this.DelayTimeValue > 0) { shotActive = false; exposureStatus = ExposureStatus.waitActive; }
						}
						// The round shown is total rounds minus remaining plus one, e.g. 3 rounds
						// with seqRounds 3 logs round 1.
						debugLogger.Write("starting round " + (numericUpDown_SEQ_Rounds.Value - this.seqRounds + 1));
						cancelSequence = false;
						// set_AstroToolStatus saves the previous status so
						// recover_LastAstroToolStatus can restore it.
						set_AstroToolStatus(AJTDefinitions.AJTDefs.AstroToolsStatus.Bulb_SEQ);
						StartDate = DateTime.Now.ToString("yy-MM-dd");
					}
					else
					{
						MessageBox.Show("No entries to process");
					}

				}
			}
			catch (Exception ex)
			{
				// Any exception while starting resets the sequence and pause state and returns
				// before pause is enabled.
				this.stop_SEQ();
				exposureStatus = ExposureStatus.noExposure;
				debugLogger.Write("Sequence stopped. Error " + ex);
				disable_button(button_SEQ_Pause);
				pauseSequence = false;
				return;
			}
			// Reached after a successful start or after the no-entries message.
			enable_button(button_SEQ_Pause);
		}

		/// <summary>
		/// Runs on each BulbTimer tick while an exposure or its processing phase is active. Each
		/// tick adds a second to TakenBulbExposureTime. When that reaches ExposureTimeValue, the
		/// bulb is closed and the state moves to processingActive with a new target. Once the flag
		/// for the current mode is false, the tick is rewired to SEQExposureWaitHandler and the
		/// pause is armed. The timer is stopped on entry and restarted at the end, except on the
		/// early returns.
		/// </summary>
		private void SEQExposureHandler(object sender, EventArgs e)
		{
			TakenBulbExposureTime++;
			this.BulbTimer.Stop();
			this.exposureTimer.Stop();
			// measured_time adds the real duration of each tick, so the log can report the
			// measured bulb length next to the counted seconds.
			measured_time = measured_time + this.exposureTimer.Duration;
			decreaseSequenceInfosSeq();
			this.BulbTimer.Interval = 990;
			functionTimer.Start();

			// batteryLow only latches true here; it is acted on when moving to the next photo.
			if (checkBox_checkLowBattery.Checked && (uint) this.BatteryLevelValue <= lowBatteryLevel)
				batteryLow=true;

			exposureTimer.Start();

			try
			{
				// remove possible cancelSequence getting from MessageLowBattery
				if (this.cancelSequence == true)
				{
					// On cancel, a running shot is left to finish, with only the status text
					// changed; bulb, processing and wait phases end now, closing the bulb only if
					// one is open, and the timer isn't restarted.
					switch (exposureStatus)
					{
						case ExposureStatus.shotActive:
							sequenceTable.setStatusActualEntry("waiting for exposure end..", Color.LightBlue);
							break;
						case ExposureStatus.bulbActive:
						case ExposureStatus.processingActive:
						case ExposureStatus.waitActive:
							sequenceTable.setStatusActualEntry("Sequence canceled", Color.White);
							if (exposureStatus == ExposureStatus.bulbActive)
							if (!noLiveViewModel && serialParallelMode==0)
							{
								Cam.BulbStop();
							}
							else if(serialParallelMode==1)
							{
								Cam.BulbStop350DSerial();
							}
							else
							{
								Cam.BulbStop350DParallel();
							}
							stop_SEQ();
							cancelSequence=false;
							exposureStatus = ExposureStatus.noExposure;
							return;

					}
				}

				// && binds before ||, so the shot flag pairs with the four exposure modes and the
				// bulb flag with bulb, Tv or manual-at-bulb.
				if ((ModeValue == AEMODE_AV || ModeValue == AEMODE_BULB || ModeValue == AEMODE_TV || ModeValue==AEMODE_MANUAL) && shotActive || (ModeValue == AEMODE_BULB || ModeValue == AEMODE_TV || (ModeValue == AEMODE_MANUAL && TvValue == (uint)EDSDKDefs.TvDefs.Tv_Bulb)) && bulbActive) // and bulb
				{
					// Update the exposure labels
					switch (exposureStatus)
					{
						case ExposureStatus.shotActive:
						case ExposureStatus.bulbActive:
							this.label_SeqAction.Text="Exposure";
							((Label)seqRC_Form.Controls["label_SeqAction"]).Text= "Exposure";							
							decreaseSequenceInfosExp();
							label_ActExpTime_Elapsed.Text= Helper.HelperClass.getStringRA(TakenBulbExposureTime/3600.0);
							label_ActExpTime_Remaining.Text= Helper.HelperClass.getStringRA((ExposureTimeValue-TakenBulbExposureTime)/3600.0);
							((Label)seqRC_Form.Controls["label_ActExpTime_Remaining"]).Text = Helper.HelperClass.getStringRA((ExposureTimeValue-TakenBulbExposureTime)/3600.0);
							((Label)seqRC_Form.Controls["label_ActExpTime_Elapsed"]).Text = Helper.HelperClass.getStringRA(TakenBulbExposureTime/3600.0);
							break;
						case ExposureStatus.processingActive:
							TimeSpan t = new TimeSpan(0,0,this.TakenBulbExposureTime);					
							string labelString = "Processing time "+ t.ToString();
							this.label_SeqAction.Text=labelString;
							((Label)seqRC_Form.Controls["label_SeqAction"]).Text=labelString;
							break;
					}

					// At the target, the bulb is closed, the counter is reset and
					// ExposureTimeValue becomes the processing wait: with noise reduction twice
					// the exposure plus SAVEDURATION, e.g. 300 gives 600 + SAVEDURATION; without
					// it, SAVEDURATION alone.
					if (exposureStatus==ExposureStatus.bulbActive && TakenBulbExposureTime >= ExposureTimeValue)
					{
						// Bulb Mode acheived reset counter. Bulb time turns off
						if (!noLiveViewModel && serialParallelMode==0)
						{
							Cam.BulbStop();
						}
						else if(serialParallelMode==1)
						{
							Cam.BulbStop350DSerial();
						}
						else
						{
							Cam.BulbStop350DParallel();
						}
						debugLogger.Write("Bulb exposure time reached (secs) " + measured_time.ToString("0000.00"));

						TakenBulbExposureTime = 0;
						measured_time = 0.0;
						seqInfo.PhotosRemaining--;
						if (noiseReduction >0)
							ExposureTimeValue = ExposureTimeValue + ExposureTimeValue + SAVEDURATION; // SAVEDURATION hardcoded
						else
							ExposureTimeValue = SAVEDURATION;
						// TakenBulbExposureTime was just zeroed, so this label always reads
						// 00:00:00.
						TimeSpan t = new TimeSpan(0,0,this.TakenBulbExposureTime);					
						string labelString = "Processing time "+ t.ToString();
						this.label_SeqAction.Text=labelString;
						((Label)seqRC_Form.Controls["label_SeqAction"]).Text=labelString;
						exposureStatus = ExposureStatus.processingActive;
					}
					else if (exposureStatus==ExposureStatus.shotActive && TakenBulbExposureTime >= ExposureTimeValue)
					{
						// Shoot Mode acheived reset counter. 
						TakenBulbExposureTime = 0;
						measured_time = 0.0;
						// A finished shot needs no release call; one photo is counted off and the
						// same processing target is set as for bulb.
						seqInfo.PhotosRemaining--;
						debugLogger.Write("Shot exposure time reached (secs) " + ExposureTimeValue);
						if (noiseReduction >0)
							ExposureTimeValue = ExposureTimeValue + ExposureTimeValue + SAVEDURATION; // SAVEDURATION hardcoded
						else
							ExposureTimeValue = SAVEDURATION;
						TimeSpan t = new TimeSpan(0,0,this.TakenBulbExposureTime);					
						string labelString = "Processing time "+ t.ToString();
						this.label_SeqAction.Text=labelString;
						((Label)seqRC_Form.Controls["label_SeqAction"]).Text=labelString;
						exposureStatus = ExposureStatus.processingActive;

					}
					else if (exposureStatus==ExposureStatus.processingActive && TakenBulbExposureTime > ExposureTimeValue)
					{
						// If processing outlasts its target, an error is reported and
						// cancelSequence is set, so the next tick takes the cancel path and ends
						// the sequence.
						errorHandler.analyseError(0x00f4,this.debugLogger, toolStripStatusLabel);  // Bulb hasn't started
						this.cancelSequence=true;
					}
				}
				else if (shotActive==false || (ModeValue == AEMODE_BULB && bulbActive==false || (ModeValue == AEMODE_TV || ModeValue == AEMODE_MANUAL) && TvValue == (uint)EDSDKDefs.TvDefs.Tv_Bulb && bulbActive==false)) // and bulb
				{
					// The shot or bulb is over: both flags are cleared, one shot is counted off
					// the entry and the tick is handed to the wait handler.
					shotActive=false;
					bulbActive=false;
					if (checkBox_MesSaveTime.Checked)
					{
						// With measuring on, the seconds counted so far are shown as the save
						// time.
						textBox_SaveTime.Text = this.TakenBulbExposureTime.ToString();
					}
					if (seqShots>0)
						seqShots--;
					sequenceTable.setTakenPhotosActualEntry("");
					// Removing before adding changes which handler the next tick runs; the wait
					// handler swaps back the same way.
					this.BulbTimer.Elapsed -= new System.Timers.ElapsedEventHandler(SEQExposureHandler);
					this.BulbTimer.Elapsed += new System.Timers.ElapsedEventHandler(SEQExposureWaitHandler);
					// Shots are taken now -jump to next seq-entry if there are no further shots	
					if (seqShots == 0)
					{
						debugLogger.Write("Done round " + (this.numericUpDown_SEQ_Rounds.Value - this.seqRounds + 1));
						sequenceTable.setStatusActualEntry("done round " + (this.numericUpDown_SEQ_Rounds.Value - this.seqRounds + 1), Color.White);
					}

					// Work remains if another round, entry or shot is left, e.g. last round, last
					// entry and seqShots 0 make all three tests false and lead to the else branch.
					if (this.seqRounds - 1 > 0 || this.seqEntries - 1 > 0 || this.seqShots > 0)
					{
						bool oneMore = true;
						DialogResult result = DialogResult.None;

						// The battery dialog comes back between photos unless Ignore was chosen;
						// Abort sets cancelSequence, and a successful reconnect reapplies the save
						// target, ISO, Tv and Av.
						if (batteryLow && !ignoreLowBattery)
						{
							batteryChangeMode=true;
							while (oneMore)
							{
								result = MessageBox.Show("Battery low. Change battery and press Retry or press Abort to stop sequence or press Ignore to go on", "GalvaNix", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Question);
								if (result == DialogResult.Abort)
								{
									cancelSequence=true;
									oneMore = false;
								}
								else if (result == DialogResult.Retry)
								{
									if (connectionLost)
									{
										if (!tryReconnect())
											Thread.Sleep(1000);
										else
										{
											oneMore = false;
											Set_SEQ_SaveToCamera();
											set_SEQ_Iso(seqActualEntry.Iso);
											// Check first if column Tv is readonly --> than don't set value (because Bulb is needed)
											if (dataGridView_SEQ_Shooting.Columns[TVHEADER].ReadOnly == false)
												set_SEQ_Tv(seqActualEntry.Tv);
											if (dataGridView_SEQ_Shooting.Columns[AVHEADER].ReadOnly == false)
												set_SEQ_Av(seqActualEntry.Av);
										}
									}
									else
										oneMore = false;
								}
								else
								{
									oneMore = false;
									ignoreLowBattery=true;
								}

							}
							batteryChangeMode=false;
							if (connectionLost)
							{
								button_ConnectEOS_Click(this, new System.EventArgs()); // like pressing connectbutton
								MessageBox.Show("Connection lost");
								errorHandler.writeStatusStrip(toolStripStatusLabel, "Connection lost", Color.Black);
								return;
							}

						}
						// result stays None when no dialog was shown, so only Abort skips arming
						// the pause; the wait handler then sees cancelSequence on its next tick.
						if (result != DialogResult.Abort)
						{
							// The entry's pause becomes the wait handler's countdown; with mirror
							// lock over a cable it is zeroed, because the pause is slept after the
							// mirror pulse instead.
							TakenBulbExposureTime = seqActualEntry.Pause;
							if (checkBox_Dither.Checked)
							{
								label_PHDStatus.Text = "PHD: connected";
							}

							if (mirrorLock > 0 && serialParallelMode > 0)
							{
								TakenBulbExposureTime = 0;
							}


							TimeSpan t = new TimeSpan(0,0,TakenBulbExposureTime);
							string labelString = "Next photo starts in " + t.ToString();
							this.label_SeqAction.Text = labelString;
							((Label)seqRC_Form.Controls["label_SeqAction"]).Text = labelString;
							exposureStatus = ExposureStatus.waitActive;

							debugLogger.Write("Waiting for time (secs) " + TakenBulbExposureTime);
						}
					}
					else
					{
						// Nothing left in this round: counters and pause are reset, but the timer
						// is still restarted, so the wait handler's next tick uses seqEntries and
						// seqRounds to restart or stop.
						TakenBulbExposureTime = 0;
						measured_time = 0.0;
						disable_button(button_SEQ_Pause);
						pauseSequence = false;
					}
				}  

			}
			catch (Exception ex)
			{
				// An exception stops the sequence and is shown in full; the timers aren't
				// restarted.
				this.stop_SEQ();
				MessageBox.Show(ex.ToString());
				return;
			}
			// functionTimer is started near the top of the tick and stopped here, so it spans one
			// tick's work.
			functionTimer.Stop();
			this.BulbTimer.Start();                       
		}

		/// <summary>
		/// Runs on each BulbTimer tick between exposures. It handles cancel and pause and counts
		/// TakenBulbExposureTime down to zero. It then picks the next shot, entry or round, starts
		/// the exposure and hands the tick back to SEQExposureHandler.
		/// </summary>
		private void SEQExposureWaitHandler(object sender, EventArgs e)
		{
			this.BulbTimer.Stop();
			this.exposureTimer.Stop();
			// A cancel during a shot only updates the status; otherwise the sequence stops here
			// and the timer isn't restarted.
			if (cancelSequence == true)
			{
				if (shotActive == true)
				{
					sequenceTable.setStatusActualEntry("Sequence will be canceled after this shot", Color.Orange);
				}
				else
				{
					sequenceTable.setStatusActualEntry("canceled by user", Color.White);
					this.stop_SEQ();
					exposureStatus = ExposureStatus.noExposure;
					disable_button(button_SEQ_Pause);
					pauseSequence = false;
					return;
				}
			}
			// While paused, the countdown and sequence infos hold still, but the timers keep
			// ticking so the paused status is refreshed.
			if (pauseSequence == false)
			{
				// The decrement comes before the test, so a pause of 5 shows 4, 3, 2, 1 and starts
				// the exposure on the fifth tick; a pause of 0 starts it on the first.
				if (TakenBulbExposureTime > 0)
					TakenBulbExposureTime--;                        
				try
				{
					if (TakenBulbExposureTime > 0)
					{
						// Update Labels
						if (exposureStatus == ExposureStatus.mirrorLock)
						{
							TimeSpan t = new TimeSpan(0, 0, this.TakenBulbExposureTime);
							string labelString = "Mirror Lock active for " + t.ToString() + " seconds";
							this.label_SeqAction.Text = labelString;
							((Label)seqRC_Form.Controls["label_SeqAction"]).Text = labelString;
						}
						else
						{
							TimeSpan t = new TimeSpan(0,0, this.TakenBulbExposureTime);
							string labelString;
							if (waitSEQforStart)
								labelString = "Sequence starts in " + t.ToString();
							else
								labelString = "Next photo starts in " + t.ToString();
							this.label_SeqAction.Text=labelString;
							((Label)seqRC_Form.Controls["label_SeqAction"]).Text = labelString;
						}
					}
					else
					{
						string type;
						string type2;
						waitSEQforStart=false; // if sequence is currently active..
						// The sequence advances only when the current entry's shots are used up;
						// otherwise the same entry shoots again.
						if (!(seqShots > 0))
						{
							// The decrement is inside the test, e.g. 3 entries move on to the
							// second and third, then the third's end falls through to the round
							// checks.
							if ((seqEntries = seqEntries - 1) > 0)
							{
								seqActualEntry = sequenceTable.getNextSequenceEntry();
							}
							else if (seqRounds == 0)
							{
								// seqRounds 0 restarts the table every time without counting down;
								// otherwise seqRounds 2 gives one restart and then a stop. The
								// type is restored after startSequence so the type check below
								// compares with the entry just finished.
								type = seqInfo.actualEntryType;
								seqEntries = sequenceTable.startSequence(noiseReduction);
								seqInfo.actualEntryType=type;
								seqActualEntry = sequenceTable.getNextSequenceEntry();
								sequenceTable.clearStatusColumn();
							}
							else if ((seqRounds = seqRounds - 1) > 0)
							{
								type2 = seqInfo.actualEntryType;
								seqEntries = sequenceTable.startSequence(noiseReduction);
								seqInfo.actualEntryType = type2;
								seqActualEntry = sequenceTable.getNextSequenceEntry();
								sequenceTable.clearStatusColumn();
							}
							else
							{
								this.stop_SEQ();
								exposureStatus = ExposureStatus.noExposure;
								disable_button(button_SEQ_Pause);
								pauseSequence = false;
								return;
							}
							// A new entry's shot count and camera settings are loaded before the
							// exposure below starts.
							seqShots = seqActualEntry.Shots;
							set_SEQ_Iso(seqActualEntry.Iso);
							// Check first if column Tv is readonly --> than don't set value (because Bulb is needed)
							if (dataGridView_SEQ_Shooting.Columns[TVHEADER].ReadOnly == false)
								set_SEQ_Tv(seqActualEntry.Tv);
							if (dataGridView_SEQ_Shooting.Columns[AVHEADER].ReadOnly == false)
								set_SEQ_Av(seqActualEntry.Av);
							// A change of frame type blocks this tick on a modal dialog until OK
							// is pressed.
							if (seqActualEntry.Type != seqInfo.actualEntryType)
							{
								MessageBox.Show("Shooting Type is changing from " + seqInfo.actualEntryType + " to " + seqActualEntry.Type + ". Please click ok to go on.", "GalvaNix", MessageBoxButtons.OK, MessageBoxIcon.Question);
								seqInfo.actualEntryType = seqActualEntry.Type;
							}
						}
						TakenBulbExposureTime = 0;
						measured_time = 0.0;
						// Both the main and the remote form's start/stop buttons show Stop while
						// running.
						this.button_SEQ_StartStop.SetActive("Stop");
						((AJTButton)this.seqRC_Form.Controls["button_SEQRC_StartStop"]).SetActive("Stop");
						sequenceTable.setStatusActualEntry("running round " + (this.numericUpDown_SEQ_Rounds.Value - this.seqRounds + 1), Color.Orange);
						debugLogger.Write("running round " + (this.numericUpDown_SEQ_Rounds.Value - this.seqRounds + 1));						
						// The following ticks count the exposure in SEQExposureHandler.
						this.BulbTimer.Elapsed -= new System.Timers.ElapsedEventHandler(SEQExposureWaitHandler);
						this.BulbTimer.Elapsed += new System.Timers.ElapsedEventHandler(SEQExposureHandler);
						// Here a bulb Tv selects bulb in any mode, whereas the start click also
						// requires manual mode.
						if (ModeValue == AEMODE_BULB || TvValue == (uint)EDSDKDefs.TvDefs.Tv_Bulb)
						{
							this.ExposureTimeValue = seqActualEntry.TvBulb;
							label_ActExpTime_Overall.Text=Helper.HelperClass.getStringRA(this.ExposureTimeValue/3600.0);
							label_ActExpTime_Remaining.Text = label_ActExpTime_Overall.Text;
							label_ActExpTime_Elapsed.Text="0h 0m 0s"; // or else sometimes the label isnt updated
							((Label)seqRC_Form.Controls["label_ActExpTime_Overall"]).Text = Helper.HelperClass.getStringRA(this.ExposureTimeValue/3600.0);
							((Label)seqRC_Form.Controls["label_ActExpTime_Remaining"]).Text = label_ActExpTime_Overall.Text;
							((Label)seqRC_Form.Controls["label_ActExpTime_Elapsed"]).Text="0h 0m 0s"; // or else sometimes the label isnt updated
							// start bulb exposure
							if (noLiveViewModel == false)
							{
								Set_SEQ_SaveToCamera();  // Set him last, because live camera cable hassle
							}
							
							// As at start, the mirror pulse and the Light-frame pause block the
							// thread before the bulb opens.
							if (mirrorLock > 0 && serialParallelMode > 0)
							{
								debugLogger.Write("Mirror Lock enabled. Starting mirror lock");
								debugLogger.Write("Starting mirror lock");

								PulseMirrorLock();
								if (seqActualEntry.Type.Equals("Light"))
								{
									string labelString = "Mirror Lock active";
									this.label_SeqAction.Text = labelString;
									((Label)seqRC_Form.Controls["label_SeqAction"]).Text = labelString;
									Thread.Sleep(seqActualEntry.Pause * 1000);
								}								

							}

							if (noLiveViewModel==false && serialParallelMode==0)
							{
								Cam.BulbStart();
							}
							else if(serialParallelMode==1)
							{
								Cam.BulbStart350DSerial((String) this.comboBox_COM.SelectedItem);
							}
							else
							{
								Cam.BulbStart350DParallel((string)this.comboBox_ParPort.SelectedItem, comboBox_ParPin.SelectedIndex);
							}
							string labelString1 = "Bulb exposure active";
							this.label_SeqAction.Text = labelString1;
							((Label)seqRC_Form.Controls["label_SeqAction"]).Text = labelString1;
							bulbActive = true;
							exposureStatus = ExposureStatus.bulbActive;
						}

						else // shot ExposureMode
						{
							// Shot mode takes its counted length from the current Tv's
							// description, as at start.
							this.ExposureTimeValue = Convert.ToInt32(GetDescription((EDSDKDefs.TvTimeDefs)TvValue));
							shotActive = true;
							Cam.TakePicture();
							exposureStatus = ExposureStatus.shotActive;
						}
					}
				}
				catch (Exception ex)
				{
					// Errors while advancing stop the sequence and return before the timers are
					// restarted.
					this.stop_SEQ();
					exposureStatus = ExposureStatus.noExposure;
					debugLogger.Write("Sequence stopped. Error " + ex);
					disable_button(button_SEQ_Pause);
					pauseSequence = false;
					return;
				}
			}
			else
			{
				// Paused: the status says so, the pause button offers Continue and start/stop
				// reads Abort, refreshed on every tick.
				sequenceTable.setStatusActualEntry("Sequence paused", Color.Orange);
				this.button_SEQ_Pause.SetActive("Continue");
				button_SEQ_StartStop.Text = "Abort";
			}
			// Reached from both running and paused paths; decreaseSequenceInfosSeq runs only when
			// not paused, so the infos hold still during a pause.
			this.BulbTimer.Start();
			this.exposureTimer.Start();
			if (pauseSequence == false)
			{
				decreaseSequenceInfosSeq();
			}
		}

		/// <summary>
		/// The entry value must match the combo text exactly; FindStringExact returns -1 when
		/// nothing matches, and that index clears the selection. Exceptions are shown in a message
		/// box and don't stop the sequence.
		/// </summary>
		private void set_SEQ_Iso(string iso)
		{
			try
			{
				this.set_ComboBoxIndex(comboBox_SIS_ISO, comboBox_SIS_ISO.FindStringExact(iso));
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}
		private void set_SEQ_Tv(string tv)
		{
			try
			{
				this.set_ComboBoxIndex(comboBox_SIS_TV, comboBox_SIS_TV.FindStringExact(tv));
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}
		private void set_SEQ_Av(string av)
		{
			try
			{
				this.set_ComboBoxIndex(comboBox_SIS_AV, comboBox_SIS_AV.FindStringExact(av));
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}
		/// <summary>
		/// The timer handlers may run off the UI thread, so the call is marshalled with Invoke and
		/// rerun there; SetCallbackComboBox has to match this signature.
		/// </summary>
		private void set_ComboBoxIndex(object obj, int index)
		{
			ComboBox box = (ComboBox)obj;

			if (box.InvokeRequired)
			{
				SetCallbackComboBox c = new SetCallbackComboBox(set_ComboBoxIndex);
				this.Invoke(c, new object[] { box, index });
			}
			else
			{
				box.SelectedIndex = index;
			}
		}


		/// <summary>
		/// False for an empty path or a directory that doesn't exist; only existence is tested.
		/// </summary>
		private bool check_Folder(string path)
		{
			if (path == "")
			{
				return false;
			}
			else
			{
				DirectoryInfo folder = new DirectoryInfo(path);
				if (!folder.Exists)
				{
					return false;
				}
				else
				    return true;
			}
		}

        public uint get_Mode()
        {
            return ModeValue;
        }

		/// <summary>
		/// Keeps one level of history: recover_LastAstroToolStatus restores the saved status
		/// without updating it, e.g. status A, then Bulb_SEQ, then recover gives A.
		/// </summary>
		private void set_AstroToolStatus(AJTDefinitions.AJTDefs.AstroToolsStatus Status)
		{
			PreviousStatusAstroTools = StatusAstroTools;
			StatusAstroTools = Status;
		}

		private void recover_LastAstroToolStatus()
		{
			StatusAstroTools = PreviousStatusAstroTools;
		}
		#endregion
	}


}
