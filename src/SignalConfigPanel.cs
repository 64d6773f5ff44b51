/*
 * A WinForms user control that edits one channel's settings object for a wizard page, showing only
 * the fields that the active rule set (digital, analog or composite) supports. The constructor
 * picks a rule set from the signal type. On Load the control fills captions and fixed choice
 * lists, then sets which controls are visible. SetSettings stores the settings object and copies
 * its values into the controls; the Validated event copies them back through SaveSettings. Event
 * handlers keep rules between fields by enabling, disabling or resetting dependent controls.
 * Changing the signal type combo swaps the rule set, lays the panel out again, reloads the values
 * and raises the settings-changed callback.
 */
using JALBETIX.DP104.BaseClass.Datas;
using JALBETIX.Windows.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

/// <summary>
/// The only public members are the subscription pair; the owner builds the panel through the
/// internal constructor and exchanges data through GetSettings and SetSettings.
/// </summary>
public sealed class SignalConfigPanel : UserControl
{
	/// <summary>
	/// Backing delegate for the settings-changed notification. It is changed only through the
	/// compare-exchange loops in AddSettingsChanged and RemoveSettingsChanged, and invoked by
	/// OnSettingsChanged.
	/// </summary>
	private EventHandler<SettingsChangedEventArgs> settingsChanged;
	/// <summary>
	/// Source of all external data: the rule sets, scan list, receive groups, signals, filters,
	/// signaling areas and outputs, and the install context used for frequency limits.
	/// </summary>
	private WizardPage wizardPage;
	/// <summary>
	/// Points at one of the three rule fields below, chosen by signal type. It gates the common
	/// fields in UpdateCommonVisibility, LoadCommonSettings and SaveCommonSettings, and is
	/// reassigned when the signal type combo changes.
	/// </summary>
	private ISignalRules currentRules;
	private DigitalRules digitalRules;
	private AnalogRules analogRules;
	private CompositeRules compositeRules;
	/// <summary>
	/// The object being edited. It is null until SetSettings runs, and SaveSettings does nothing
	/// while it is null. Several handlers write to it directly, so it must be set before the user
	/// can edit.
	/// </summary>
	private ChannelSettings settings;
	/// <summary>
	/// Sentinel "none" entries are built in LocalizeControls with each type's none id and the
	/// shared localized none name. They are put at the head of each bound list, so an unknown
	/// stored id can fall back to index 0. UpdateChannelEntryCheckBox compares against
	/// noChannelEntry by reference.
	/// </summary>
	private ChannelEntry noChannelEntry;
	private AddressItem noAddress;
	private CommandOption noCommandOption;
	private AreaItem noArea;
	private OutputItem noOutput;
	/// <summary>
	/// The same list instances are cleared, refilled and rebound on every load. Because the
	/// DataSource reference does not change, each rebinding refreshes the CurrencyManager so the
	/// combo shows the new contents.
	/// </summary>
	private List<ChannelEntry> channelEntries;
	private List<AddressItem> addresses;
	private List<CommandOption> commandOptions;
	private List<AreaItem> rxAreas;
	private List<AreaItem> txAreas;
	private List<OutputItem> outputs;
	private List<FilterOption> filters;
	/// <summary>
	/// Working copies of the receive and transmit frequencies. They are clamped on validation,
	/// compared to decide whether talkaround is allowed, and written to settings on save instead of
	/// reparsing the text boxes.
	/// </summary>
	private decimal rxFrequency;
	private decimal txFrequency;
	/// <summary>
	/// Rebuilt by FillChoiceItems. Which entries it holds depends on the signal type, the tone
	/// support and the restrict checkbox.
	/// </summary>
	private List<ChoiceItem> choiceItems;
	/// <summary>
	/// Records whether the last transmit tone text was a tone code. UpdateRxOnly uses it to restore
	/// the transmit tone mode combo when receive-only is cleared.
	/// </summary>
	private bool txToneModeAllowed;
	private IContainer components;
	private TableLayoutPanel tableLayoutPanel;
	private Label titleLabel;
	private Label channelEntryLabel;
	private Label colorCodeLabel;
	private Label timeSlotLabel;
	private Label rxTitleLabel;
	private Label txTitleLabel;
	private Button applyOffsetButton;
	private Label rxFrequencyLabel;
	private Label txFrequencyLabel;
	private Label levelLabel;
	private Label addressLabel;
	private Label txLevelLabel;
	private Label commandOptionLabel;
	private Label outputLabel;
	private Label txAdmitLabel;
	private Label timeoutLabel;
	private Label timeoutRekeyLabel;
	private Label choiceLabel;
	private ComboBox levelComboBox;
	private ComboBox addressComboBox;
	private CheckBox digitalFlag2CheckBox;
	private CheckBox digitalFlag3CheckBox;
	private CheckBox digitalFlag4CheckBox;
	private ComboBox txLevelComboBox;
	private ComboBox commandOptionComboBox;
	private ComboBox outputComboBox;
	private ComboBox txAdmitComboBox;
	private ComboBox choiceComboBox;
	private ComboBox channelEntryComboBox;
	private ComboBox timeSlotComboBox;
	private CheckBox talkaroundCheckBox;
	private CheckBox rxOnlyCheckBox;
	private CheckBox channelEntryCheckBox;
	private Label offsetLabel;
	private TextBox rxFrequencyTextBox;
	private TextBox txFrequencyTextBox;
	private ExNumericUpDown colorCodeUpDown;
	private ExNumericUpDown timeoutUpDown;
	private ExNumericUpDown timeoutRekeyUpDown;
	private Label bandwidthLabel;
	private ComboBox bandwidthComboBox;
	private TextBox offsetTextBox;
	private CheckBox auxiliaryCheckBox;
	private CheckBox filterCheckBox;
	private Label voiceOptionLabel;
	private Label squelchLabel;
	private ComboBox voiceOptionComboBox;
	private ComboBox squelchComboBox;
	private Label rxToneLabel;
	private ComboBox rxToneComboBox;
	private Label rxAreaLabel;
	private ComboBox rxAreaComboBox;
	private Label txToneLabel;
	private ComboBox txToneComboBox;
	private Label txAreaLabel;
	private ComboBox txAreaComboBox;
	private Label toneOptionLabel;
	private ComboBox toneOptionComboBox;
	private CheckBox areaFlagCheckBox;
	private Label filterLabel;
	private CheckBox analogTxFlagCheckBox;
	private ComboBox filterComboBox;
	private CheckBox analogFlag1CheckBox;
	private CheckBox delayCheckBox;
	private ExNumericUpDown delayUpDown;
	private CheckBox digitalTxFlagCheckBox;
	private CheckBox restrictCheckBox;
	private Label digitalModeLabel;
	private ComboBox digitalModeComboBox;
	private Label analogModeLabel;
	private ComboBox analogModeComboBox;
	private Label signalTypeLabel;
	private ComboBox signalTypeComboBox;
	private Label rxToneModeLabel;
	private Label txToneModeLabel;
	private ComboBox rxToneModeComboBox;
	private ComboBox txToneModeComboBox;
	private CheckBox digitalFlag1CheckBox;
	private CheckBox extendedCheckBox;
	private Label slotModeLabel;
	private Label slotOptionLabel;
	private Label slotAssignLabel;
	private ComboBox slotModeComboBox;
	private ComboBox slotOptionComboBox;
	private ComboBox slotAssignComboBox;
	private Label extendedModeLabel;
	private ComboBox extendedModeComboBox;
	private CheckBox analogFlag2CheckBox;
	/// <summary>
	/// Current signal type. It is set by the constructor and by the signal type combo, and decides
	/// which Update, Load and Save branch runs.
	/// </summary>
	private SignalTypes signalType;

	/// <summary>
	/// The lists are allocated first because LocalizeControls and the loaders fill them. The page
	/// is passed by ref but only stored. The three rule sets are fetched once here and kept for the
	/// panel's lifetime.
	/// </summary>
	internal SignalConfigPanel(SignalTypes signalType, ref WizardPage page)
	{
		channelEntries = new List<ChannelEntry>();
		addresses = new List<AddressItem>();
		commandOptions = new List<CommandOption>();
		rxAreas = new List<AreaItem>();
		txAreas = new List<AreaItem>();
		outputs = new List<OutputItem>();
		filters = new List<FilterOption>();
		choiceItems = new List<ChoiceItem>();
		wizardPage = page;
		SetSignalType(signalType);
		compositeRules = page.Data().CompositeChannelRules();
		digitalRules = page.Data().DigitalChannelRules();
		analogRules = page.Data().AnalogChannelRules();
		// Digital and Analog get their own rule sets. Both composite values fall through to the
		// composite rules.
		if (GetSignalType() == SignalTypes.Digital)
		{
			currentRules = digitalRules;
		}
		else if (GetSignalType() == SignalTypes.Analog)
		{
			currentRules = analogRules;
		}
		else
		{
			currentRules = compositeRules;
		}
		// Controls and their event wiring are created last, so no handler can run while the fields
		// above are still unset.
		InitializeComponent();
	}

	/// <summary>
	/// Lock-free subscribe. It reads the current delegate, combines it with the handler and swaps
	/// the result in with CompareExchange. If another thread replaced the field in between, the
	/// returned value differs from the one read, and the loop retries with the fresh value.
	/// </summary>
	public void AddSettingsChanged(EventHandler<SettingsChangedEventArgs> handler)
	{
		EventHandler<SettingsChangedEventArgs> eventHandler = settingsChanged;
		EventHandler<SettingsChangedEventArgs> eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			EventHandler<SettingsChangedEventArgs> value = (EventHandler<SettingsChangedEventArgs>)System.Delegate.Combine(eventHandler2, handler);
			eventHandler = System.Threading.Interlocked.CompareExchange(ref settingsChanged, value, eventHandler2);
		}
		while (eventHandler != eventHandler2);
	}

	/// <summary>
	/// Same retry loop as AddSettingsChanged, using Delegate.Remove. Removing a handler that was
	/// never added leaves the list as it was.
	/// </summary>
	public void RemoveSettingsChanged(EventHandler<SettingsChangedEventArgs> handler)
	{
		EventHandler<SettingsChangedEventArgs> eventHandler = settingsChanged;
		EventHandler<SettingsChangedEventArgs> eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			EventHandler<SettingsChangedEventArgs> value = (EventHandler<SettingsChangedEventArgs>)System.Delegate.Remove(eventHandler2, handler);
			eventHandler = System.Threading.Interlocked.CompareExchange(ref settingsChanged, value, eventHandler2);
		}
		while (eventHandler != eventHandler2);
	}

	/// <summary>
	/// Returns the descriptor's install context. Falls back to a default context when the page, its
	/// data or its descriptor is null, so the frequency clamping code always has limits to read.
	/// </summary>
	private InstallContext GetInstallContext()
	{
		if (wizardPage == null)
		{
			return InstallContext.CreateDefault();
		}
		if (wizardPage.Data() == null)
		{
			return InstallContext.CreateDefault();
		}
		if (wizardPage.Data().Descriptor() == null)
		{
			return InstallContext.CreateDefault();
		}
		return wizardPage.Data().Descriptor().Context();
	}

	internal ChannelSettings GetSettings()
	{
		return settings;
	}

	/// <summary>
	/// LoadSettings returns early until the window handle exists, and Panel_Load does not load
	/// values, so this must be called after the handle is created for the values to reach the
	/// controls.
	/// </summary>
	internal void SetSettings(ChannelSettings value)
	{
		settings = value;
		LoadSettings();
	}

	private SignalTypes GetSignalType()
	{
		return signalType;
	}

	private void SetSignalType(SignalTypes value)
	{
		signalType = value;
	}

	/// <summary>
	/// Captions and combo items are added before the layout pass, so the combos already hold items
	/// when any later load sets SelectedIndex.
	/// </summary>
	private void Panel_Load(object sender, EventArgs e)
	{
		LocalizeControls();
		UpdateLayout();
	}

	/// <summary>
	/// Runs after the panel as a whole passes validation. This is the point where control values
	/// flow back into the settings object.
	/// </summary>
	private void Panel_Validated(object sender, EventArgs e)
	{
		SaveSettings();
	}

	/// <summary>
	/// When called off the UI thread it re-enters itself through Invoke. Without a handle it
	/// returns without doing anything. Items are appended rather than replaced, so it relies on
	/// running once; Panel_Load is its only caller here.
	/// </summary>
	private void LocalizeControls()
	{
		if (InvokeRequired)
		{
			MethodInvoker method = LocalizeControls;
			Invoke(method);
		}
		else
		{
			if (!IsHandleCreated)
			{
				return;
			}
			// Layout is suspended across the many caption and item changes and resumed at the end,
			// so the table lays out once.
			tableLayoutPanel.SuspendLayout();
			SuspendLayout();
			offsetLabel.Text = Strings.Get(3598);
			applyOffsetButton.Text = Strings.Get(3599);
			signalTypeLabel.Text = Strings.Get(3663);
			bandwidthLabel.Text = Strings.Get(3618);
			channelEntryLabel.Text = Strings.Get(3584);
			channelEntryCheckBox.Text = Strings.Get(3585);
			colorCodeLabel.Text = Strings.Get(3587);
			timeSlotLabel.Text = Strings.Get(3588);
			squelchLabel.Text = Strings.Get(3635);
			voiceOptionLabel.Text = Strings.Get(3638);
			filterCheckBox.Text = Strings.Get(3632);
			auxiliaryCheckBox.Text = Strings.Get(3633);
			talkaroundCheckBox.Text = Strings.Get(3589);
			rxOnlyCheckBox.Text = Strings.Get(3590);
			analogTxFlagCheckBox.Text = Strings.Get(3651);
			delayCheckBox.Text = Strings.Get(3642);
			analogFlag1CheckBox.Text = Strings.Get(3643);
			restrictCheckBox.Text = Strings.Get(3625);
			digitalModeLabel.Text = Strings.Get(3626);
			// Item order matters: settings.DigitalMode, AnalogMode and the other mode values are
			// stored as raw combo indexes.
			digitalModeComboBox.Items.Add(Strings.Get(3627));
			digitalModeComboBox.Items.Add(Strings.Get(3628));
			analogFlag2CheckBox.Text = Strings.Get(3657);
			analogModeLabel.Text = Strings.Get(3660);
			analogModeComboBox.Items.Add(Strings.Get(3659));
			analogModeComboBox.Items.Add(Strings.Get(3661));
			analogModeComboBox.Items.Add(Strings.Get(3656));
			digitalFlag1CheckBox.Text = Strings.Get(3670);
			extendedCheckBox.Text = Strings.Get(3671);
			slotModeLabel.Text = Strings.Get(3672);
			slotOptionLabel.Text = Strings.Get(3673);
			slotAssignLabel.Text = Strings.Get(3674);
			// The slot combos use fixed strings from StringDecoder. Slot option starts with a
			// localized entry followed by the same two strings used for slot mode, so index 0 is
			// the localized entry.
			slotModeComboBox.Items.AddRange(new object[2]
			{
				StringDecoder.Decode(760904103),
				StringDecoder.Decode(760904127)
			});
			slotOptionComboBox.Items.AddRange(new object[3]
			{
				Strings.Get(3629),
				StringDecoder.Decode(760904103),
				StringDecoder.Decode(760904127)
			});
			slotAssignComboBox.Items.AddRange(new object[4]
			{
				StringDecoder.Decode(760899278),
				StringDecoder.Decode(760904103),
				StringDecoder.Decode(760904127),
				StringDecoder.Decode(760904119)
			});
			extendedModeLabel.Text = Strings.Get(3676);
			extendedModeComboBox.Items.AddRange(new object[3]
			{
				Strings.Get(3677),
				Strings.Get(3678),
				Strings.Get(3679)
			});
			rxTitleLabel.Text = Strings.Get(3591);
			rxFrequencyLabel.Text = Strings.Get(3592);
			rxToneLabel.Text = Strings.Get(3640);
			rxAreaLabel.Text = Strings.Get(3645);
			levelLabel.Text = Strings.Get(3593);
			addressLabel.Text = Strings.Get(3594);
			toneOptionLabel.Text = Strings.Get(3646);
			digitalFlag2CheckBox.Text = Strings.Get(3595);
			digitalFlag3CheckBox.Text = Strings.Get(3596);
			digitalFlag4CheckBox.Text = Strings.Get(3597);
			areaFlagCheckBox.Text = Strings.Get(3650);
			txTitleLabel.Text = Strings.Get(3600);
			txFrequencyLabel.Text = Strings.Get(3601);
			txToneLabel.Text = Strings.Get(3641);
			txAreaLabel.Text = Strings.Get(3645);
			txLevelLabel.Text = Strings.Get(3602);
			commandOptionLabel.Text = Strings.Get(3603);
			outputLabel.Text = Strings.Get(3604);
			txAdmitLabel.Text = Strings.Get(3605);
			timeoutLabel.Text = Strings.Get(3606);
			timeoutRekeyLabel.Text = Strings.Get(3607);
			choiceLabel.Text = Strings.Get(3608);
			filterLabel.Text = Strings.Get(3634);
			digitalTxFlagCheckBox.Text = Strings.Get(3652);
			// One none caption and one pair of display and value member names serve every
			// data-bound combo below.
			string noneName = Strings.Get(3609);
			string displayMember = StringDecoder.Decode(760898263);
			string valueMember = StringDecoder.Decode(760898220);
			// Four entries whose indexes are cast straight to SignalTypes in SaveCommonSettings
			// and in the signal type handler, so their order must match the enum values.
			signalTypeComboBox.Items.AddRange(new object[4]
			{
				Strings.Get(1322),
				Strings.Get(1323),
				Strings.Get(1324),
				Strings.Get(1325)
			});
			bandwidthComboBox.Items.AddRange(new object[2]
			{
				Strings.Get(3619),
				Strings.Get(3620)
			});
			noChannelEntry = new ChannelEntry();
			noChannelEntry.ID = ChannelEntry.GetNoneId();
			noChannelEntry.Name = noneName;
			channelEntryComboBox.DisplayMember = displayMember;
			channelEntryComboBox.ValueMember = valueMember;
			// When squelch levels are supported, the combo gets the characters '0' to '9', so
			// SelectedIndex equals the level (index 7 is '7'). When only plain squelch is
			// supported it gets two localized entries. Otherwise it stays empty.
			if (analogRules.SupportsSquelch || analogRules.SupportsSquelchLevel)
			{
				if (analogRules.SupportsSquelchLevel)
				{
					squelchComboBox.Items.AddRange(new object[10]
					{
						'0',
						'1',
						'2',
						'3',
						'4',
						'5',
						'6',
						'7',
						'8',
						'9'
					});
				}
				else
				{
					squelchComboBox.Items.AddRange(new object[2]
					{
						Strings.Get(3636),
						Strings.Get(3637)
					});
				}
			}
			voiceOptionComboBox.Items.AddRange(new object[2]
			{
				Strings.Get(3609),
				Strings.Get(3639)
			});
			noArea = new AreaItem();
			noArea.ID = AreaItem.GetNoneId();
			noArea.Name = noneName;
			rxAreaComboBox.DisplayMember = displayMember;
			rxAreaComboBox.ValueMember = valueMember;
			txAreaComboBox.DisplayMember = displayMember;
			txAreaComboBox.ValueMember = valueMember;
			// One item array fills both the receive and transmit level combos, so both hold the
			// same three objects in the same order.
			object[] levels = new object[3]
			{
				Strings.Get(3610),
				Strings.Get(3611),
				Strings.Get(3612)
			};
			levelComboBox.Items.AddRange(levels);
			txLevelComboBox.Items.AddRange(levels);
			noAddress = new AddressItem();
			noAddress.ID = AddressItem.GetNoneId();
			noAddress.Name = noneName;
			addressComboBox.DisplayMember = displayMember;
			addressComboBox.ValueMember = valueMember;
			toneOptionComboBox.Items.AddRange(new object[3]
			{
				Strings.Get(3647),
				Strings.Get(3648),
				Strings.Get(3649)
			});
			// The command option sentinel comes from the signals factory with Digital and
			// CallTypes.None; its id and name are then overwritten with the none values.
			noCommandOption = wizardPage.Data().Signals().Create(SignalTypes.Digital, CallTypes.None);
			noCommandOption.ID = CommandOption.GetNoneId();
			noCommandOption.Name = noneName;
			commandOptionComboBox.DisplayMember = displayMember;
			commandOptionComboBox.ValueMember = valueMember;
			noOutput = new OutputItem();
			noOutput.ID = OutputItem.GetNoneId();
			noOutput.Name = noneName;
			outputComboBox.DisplayMember = displayMember;
			outputComboBox.ValueMember = valueMember;
			// The middle entry exists only when the extra flag is set. Since TxAdmit is stored as
			// an index, a stored 1 selects a different caption in the three-item list than in the
			// two-item list.
			if (currentRules.SupportsTxAdmitExtra)
			{
				txAdmitComboBox.Items.AddRange(new object[3]
				{
					Strings.Get(3613),
					Strings.Get(3644),
					Strings.Get(3614)
				});
			}
			else
			{
				txAdmitComboBox.Items.AddRange(new object[2]
				{
					Strings.Get(3613),
					Strings.Get(3614)
				});
			}
			filterComboBox.DisplayMember = displayMember;
			filterComboBox.ValueMember = valueMember;
			// The receive and transmit tone mode lists differ only in their first entry; indexes 1
			// and 2 share captions.
			rxToneModeLabel.Text = Strings.Get(3664);
			rxToneModeComboBox.Items.AddRange(new object[3]
			{
				Strings.Get(3666),
				Strings.Get(3668),
				Strings.Get(3669)
			});
			txToneModeLabel.Text = Strings.Get(3665);
			txToneModeComboBox.Items.AddRange(new object[3]
			{
				Strings.Get(3667),
				Strings.Get(3668),
				Strings.Get(3669)
			});
			tableLayoutPanel.ResumeLayout(false);
			tableLayoutPanel.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}

	/// <summary>
	/// For the single types both family methods run, and each hides its own controls when the type
	/// does not match. Switching from digital to analog therefore hides the digital controls.
	/// Composite shows both families from one rule set.
	/// </summary>
	private void UpdateLayout()
	{
		tableLayoutPanel.SuspendLayout();
		SuspendLayout();
		UpdateCommonVisibility();
		if (GetSignalType() == SignalTypes.Analog || GetSignalType() == SignalTypes.Digital)
		{
			UpdateAnalogVisibility();
			UpdateDigitalVisibility();
		}
		else
		{
			UpdateCompositeVisibility();
		}
		tableLayoutPanel.ResumeLayout(false);
		tableLayoutPanel.PerformLayout();
		ResumeLayout(false);
		PerformLayout();
	}

	/// <summary>
	/// Driven by currentRules. Label and editor are set together through chained assignment so they
	/// never disagree.
	/// </summary>
	private void UpdateCommonVisibility()
	{
		signalTypeLabel.Visible = signalTypeComboBox.Visible = currentRules.SupportsSignalType;
		channelEntryLabel.Visible = channelEntryComboBox.Visible = currentRules.SupportsChannelEntry;
		channelEntryCheckBox.Visible = currentRules.SupportsChannelEntryEnabled;
		auxiliaryCheckBox.Visible = currentRules.SupportsAuxiliary;
		rxOnlyCheckBox.Visible = currentRules.SupportsRxOnly;
		squelchLabel.Visible = currentRules.SupportsSquelchLevel;
		squelchComboBox.Visible = currentRules.SupportsSquelchLevel;
		talkaroundCheckBox.Visible = currentRules.SupportsTalkaround;
		rxFrequencyLabel.Visible = rxFrequencyTextBox.Visible = currentRules.SupportsRxFrequency;
		levelLabel.Visible = levelComboBox.Visible = currentRules.SupportsLevel;
		txFrequencyLabel.Visible = txFrequencyTextBox.Visible = currentRules.SupportsTxFrequency;
		txLevelLabel.Visible = txLevelComboBox.Visible = currentRules.SupportsTxLevel;
		timeoutLabel.Visible = timeoutUpDown.Visible = currentRules.SupportsTimeout;
		timeoutRekeyLabel.Visible = timeoutRekeyUpDown.Visible = currentRules.SupportsTimeoutRekey;
		// The timeout control steps by 15 from 15. Digital stops at 495 (33 steps). Other types
		// stop at 510 and also set a maximum caption. timeoutUpDown_ValueChanged disables rekey
		// when an analog timeout reaches that maximum.
		if (GetSignalType() == SignalTypes.Digital)
		{
			timeoutUpDown.MaximumText = string.Empty;
			timeoutUpDown.Maximum = 495m;
		}
		else
		{
			timeoutUpDown.MaximumText = Strings.Get(3655);
			timeoutUpDown.Maximum = 510m;
		}
		// The choice combo's member names are set on every layout pass, before FillChoiceItems
		// binds its list.
		choiceComboBox.DisplayMember = StringDecoder.Decode(760904079);
		choiceComboBox.ValueMember = StringDecoder.Decode(760904067);
		txAdmitLabel.Visible = txAdmitComboBox.Visible = currentRules.SupportsTxAdmit;
	}

	/// <summary>
	/// Each flag is ANDed with "is digital", so in analog mode every digital control is hidden
	/// whatever the digital rules say. The color code maximum is reset first from
	/// settings.Extended, or to 15 while settings is still null.
	/// </summary>
	private void UpdateDigitalVisibility()
	{
		bool visible = GetSignalType() == SignalTypes.Digital;
		UpdateColorCodeMaximum(false);
		colorCodeLabel.Visible = colorCodeUpDown.Visible = digitalRules.SupportsColorCode && visible;
		timeSlotLabel.Visible = timeSlotComboBox.Visible = digitalRules.SupportsTimeSlot && visible;
		filterCheckBox.Visible = digitalRules.SupportsFilterEnabled && visible;
		restrictCheckBox.Visible = digitalRules.SupportsRestrict && visible;
		digitalModeLabel.Visible = digitalModeComboBox.Visible = digitalRules.SupportsDigitalMode && visible;
		digitalFlag1CheckBox.Visible = digitalRules.SupportsDigitalFlag1 && visible;
		extendedCheckBox.Visible = digitalRules.SupportsExtended && visible;
		slotModeLabel.Visible = slotModeComboBox.Visible = digitalRules.SupportsSlotMode && visible;
		slotOptionLabel.Visible = slotOptionComboBox.Visible = digitalRules.SupportsSlotOption && visible;
		slotAssignLabel.Visible = slotAssignComboBox.Visible = (digitalRules.SupportsSlotAssign && visible);
		extendedModeLabel.Visible = extendedModeComboBox.Visible = (digitalRules.SupportsExtendedMode && visible);
		addressLabel.Visible = addressComboBox.Visible = (digitalRules.SupportsAddress && visible);
		digitalFlag2CheckBox.Visible = (digitalRules.SupportsDigitalFlag2 && visible);
		digitalFlag3CheckBox.Visible = (digitalRules.SupportsDigitalFlag3 && visible);
		digitalFlag4CheckBox.Visible = (digitalRules.SupportsDigitalFlag4 && visible);
		commandOptionLabel.Visible = commandOptionComboBox.Visible = (digitalRules.SupportsCommandOption && visible);
		outputLabel.Visible = outputComboBox.Visible = (digitalRules.SupportsOutput && visible);
		filterLabel.Visible = filterComboBox.Visible = (digitalRules.SupportsFilter && visible);
		digitalTxFlagCheckBox.Visible = (digitalRules.SupportsDigitalTxFlag && visible);
		choiceLabel.Visible = choiceComboBox.Visible = (digitalRules.SupportsChoice && visible);
	}

	/// <summary>
	/// Masks analog controls with "is analog". When tones are supported, both tone lists are
	/// rebuilt from ToneCodes on every call. CustomizeEnable makes the combos editable so codes
	/// outside the list can be typed; otherwise they only accept list items.
	/// </summary>
	private void UpdateAnalogVisibility()
	{
		bool visible = GetSignalType() == SignalTypes.Analog;
		bandwidthLabel.Visible = bandwidthComboBox.Visible = analogRules.SupportsBandwidth && visible;
		voiceOptionLabel.Visible = voiceOptionComboBox.Visible = analogRules.SupportsVoiceOption && visible;
		delayCheckBox.Visible = delayUpDown.Visible = analogRules.SupportsDelay && visible;
		analogFlag1CheckBox.Visible = analogRules.SupportsAnalogFlag1 && visible;
		analogFlag2CheckBox.Visible = analogRules.SupportsAnalogFlag2 && visible;
		analogModeLabel.Visible = analogModeComboBox.Visible = analogRules.SupportsAnalogMode && visible;
		rxToneLabel.Visible = rxToneComboBox.Visible = analogRules.SupportsTones && visible;
		rxAreaLabel.Visible = rxAreaComboBox.Visible = analogRules.SupportsRxArea && visible;
		toneOptionLabel.Visible = toneOptionComboBox.Visible = (analogRules.SupportsToneOption && visible);
		areaFlagCheckBox.Visible = (analogRules.SupportsAreaFlag && visible);
		rxToneModeLabel.Visible = rxToneModeComboBox.Visible = (analogRules.SupportsTones && visible);
		txToneLabel.Visible = txToneComboBox.Visible = (analogRules.SupportsTones && visible);
		txAreaLabel.Visible = txAreaComboBox.Visible = (analogRules.SupportsTxArea && visible);
		analogTxFlagCheckBox.Visible = (analogRules.SupportsAnalogTxFlag && visible);
		txToneModeLabel.Visible = txToneModeComboBox.Visible = (analogRules.SupportsTones && visible);
		if (analogRules.SupportsTones)
		{
			rxToneComboBox.Items.Clear();
			rxToneComboBox.Items.AddRange(analogRules.ToneCodes.GetItems());
			txToneComboBox.Items.Clear();
			txToneComboBox.Items.AddRange(analogRules.ToneCodes.GetItems());
			if (analogRules.ToneCodes.CustomizeEnable)
			{
				rxToneComboBox.DropDownStyle = ComboBoxStyle.DropDown;
				txToneComboBox.DropDownStyle = ComboBoxStyle.DropDown;
			}
			else
			{
				rxToneComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
				txToneComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			}
		}
	}

	/// <summary>
	/// Composite mode shows digital and analog controls together, each flag read from
	/// compositeRules with no signal type mask.
	/// </summary>
	private void UpdateCompositeVisibility()
	{
		UpdateColorCodeMaximum(false);
		colorCodeLabel.Visible = colorCodeUpDown.Visible = compositeRules.SupportsColorCode;
		timeSlotLabel.Visible = timeSlotComboBox.Visible = compositeRules.SupportsTimeSlot;
		filterCheckBox.Visible = compositeRules.SupportsFilterEnabled;
		restrictCheckBox.Visible = compositeRules.SupportsRestrict;
		digitalModeLabel.Visible = digitalModeComboBox.Visible = compositeRules.SupportsDigitalMode;
		digitalFlag1CheckBox.Visible = compositeRules.SupportsDigitalFlag1;
		extendedCheckBox.Visible = compositeRules.SupportsExtended;
		slotModeLabel.Visible = slotModeComboBox.Visible = compositeRules.SupportsSlotMode;
		slotOptionLabel.Visible = slotOptionComboBox.Visible = compositeRules.SupportsSlotOption;
		slotAssignLabel.Visible = slotAssignComboBox.Visible = compositeRules.SupportsSlotAssign;
		extendedModeLabel.Visible = extendedModeComboBox.Visible = compositeRules.SupportsExtendedMode;
		addressLabel.Visible = addressComboBox.Visible = compositeRules.SupportsAddress;
		digitalFlag2CheckBox.Visible = compositeRules.SupportsDigitalFlag2;
		digitalFlag3CheckBox.Visible = compositeRules.SupportsDigitalFlag3;
		digitalFlag4CheckBox.Visible = compositeRules.SupportsDigitalFlag4;
		commandOptionLabel.Visible = commandOptionComboBox.Visible = compositeRules.SupportsCommandOption;
		outputLabel.Visible = outputComboBox.Visible = compositeRules.SupportsOutput;
		filterLabel.Visible = filterComboBox.Visible = compositeRules.SupportsFilter;
		digitalTxFlagCheckBox.Visible = compositeRules.SupportsDigitalTxFlag;
		choiceLabel.Visible = choiceComboBox.Visible = compositeRules.SupportsChoice;
		bandwidthLabel.Visible = bandwidthComboBox.Visible = compositeRules.SupportsBandwidth;
		voiceOptionLabel.Visible = voiceOptionComboBox.Visible = compositeRules.SupportsVoiceOption;
		delayCheckBox.Visible = delayUpDown.Visible = compositeRules.SupportsDelay;
		analogFlag1CheckBox.Visible = compositeRules.SupportsAnalogFlag1;
		analogFlag2CheckBox.Visible = compositeRules.SupportsAnalogFlag2;
		analogModeLabel.Visible = analogModeComboBox.Visible = compositeRules.SupportsAnalogMode;
		rxToneLabel.Visible = rxToneComboBox.Visible = compositeRules.SupportsTones;
		rxAreaLabel.Visible = rxAreaComboBox.Visible = compositeRules.SupportsRxArea;
		toneOptionLabel.Visible = toneOptionComboBox.Visible = compositeRules.SupportsToneOption;
		areaFlagCheckBox.Visible = compositeRules.SupportsAreaFlag;
		rxToneModeLabel.Visible = rxToneModeComboBox.Visible = compositeRules.SupportsTones;
		txToneLabel.Visible = txToneComboBox.Visible = compositeRules.SupportsTones;
		txAreaLabel.Visible = txAreaComboBox.Visible = compositeRules.SupportsTxArea;
		analogTxFlagCheckBox.Visible = compositeRules.SupportsAnalogTxFlag;
		txToneModeLabel.Visible = txToneModeComboBox.Visible = compositeRules.SupportsTones;
		if (compositeRules.SupportsTones)
		{
			rxToneComboBox.Items.Clear();
			rxToneComboBox.Items.AddRange(compositeRules.ToneCodes.GetItems());
			txToneComboBox.Items.Clear();
			txToneComboBox.Items.AddRange(compositeRules.ToneCodes.GetItems());
			if (compositeRules.ToneCodes.CustomizeEnable)
			{
				rxToneComboBox.DropDownStyle = ComboBoxStyle.DropDown;
				txToneComboBox.DropDownStyle = ComboBoxStyle.DropDown;
			}
			else
			{
				rxToneComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
				txToneComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			}
		}
	}

	/// <summary>
	/// Rebuilds the choice list and reselects by value. Analog lists 0 (only with tones), 1 and 2.
	/// Other types list 0, then 1 unless restrict is supported and checked, then 2. For example, if
	/// value 1 is requested while restrict is checked, no item matches, SelectedValue stays null,
	/// and the first item (value 0) is selected. The restrict test reads digitalRules even in
	/// composite mode.
	/// </summary>
	private void FillChoiceItems(int selectedValue)
	{
		choiceItems.Clear();
		if (GetSignalType() == SignalTypes.Analog)
		{
			if (analogRules.SupportsTones)
			{
				choiceItems.Add(new ChoiceItem(0, Strings.Get(3656)));
			}
			choiceItems.Add(new ChoiceItem(1, Strings.Get(3616)));
			choiceItems.Add(new ChoiceItem(2, Strings.Get(3617)));
		}
		else
		{
			choiceItems.Add(new ChoiceItem(0, Strings.Get(3615)));
			if (!digitalRules.SupportsRestrict || !restrictCheckBox.Checked)
			{
				choiceItems.Add(new ChoiceItem(1, Strings.Get(3616)));
			}
			choiceItems.Add(new ChoiceItem(2, Strings.Get(3617)));
		}
		// The same list instance is reassigned, so the CurrencyManager refresh on the next line
		// makes the combo pick up the rebuilt entries.
		choiceComboBox.DataSource = choiceItems;
		((CurrencyManager)choiceComboBox.BindingContext[choiceComboBox.DataSource]).Refresh();
		choiceComboBox.SelectedValue = selectedValue;
		if (choiceComboBox.SelectedValue == null && choiceComboBox.Items.Count > 0)
		{
			choiceComboBox.SelectedIndex = 0;
		}
	}

	/// <summary>
	/// Marshals to the UI thread like LocalizeControls and does nothing before the handle exists.
	/// Common fields load first, then the branch for the current signal type.
	/// </summary>
	private void LoadSettings()
	{
		if (InvokeRequired)
		{
			MethodInvoker method = LoadSettings;
			Invoke(method);
		}
		else
		{
			if (!IsHandleCreated)
			{
				return;
			}
			LoadCommonSettings();
			if (GetSignalType() == SignalTypes.Digital)
			{
				LoadDigitalSettings();
			}
			else if (GetSignalType() == SignalTypes.Analog)
			{
				LoadAnalogSettings();
			}
			else
			{
				LoadCompositeSettings();
			}
		}
	}

	/// <summary>
	/// Copies the fields gated by currentRules into the controls. Each list starts with its
	/// sentinel, so a stored id that no longer exists falls back to index 0.
	/// </summary>
	private void LoadCommonSettings()
	{
		titleLabel.Text = settings.Name;
		if (currentRules.SupportsChannelEntry)
		{
			channelEntries.Clear();
			channelEntries.Add(noChannelEntry);
			channelEntries.AddRange(wizardPage.Data().ScanList().Items());
			channelEntryComboBox.DataSource = channelEntries;
			((CurrencyManager)channelEntryComboBox.BindingContext[channelEntryComboBox.DataSource]).Refresh();
			channelEntryComboBox.SelectedValue = settings.ChannelEntryId;
			if (channelEntryComboBox.SelectedValue == null && channelEntryComboBox.Items.Count > 0)
			{
				channelEntryComboBox.SelectedIndex = 0;
			}
			UpdateChannelEntryCheckBox();
		}
		if (currentRules.SupportsSignalType)
		{
			// The stored enum value is used directly as the combo index. Setting it fires
			// signalTypeComboBox_SelectedIndexChanged when the index changes, which lays the panel
			// out again, reloads the type-specific fields and raises the change notification.
			signalTypeComboBox.SelectedIndex = Convert.ToInt32(settings.SignalType);
		}
		if (currentRules.SupportsChannelEntryEnabled)
		{
			channelEntryCheckBox.Checked = settings.ChannelEntryEnabled;
		}
		if (currentRules.SupportsAuxiliary)
		{
			auxiliaryCheckBox.Checked = settings.Auxiliary;
		}
		if (currentRules.SupportsRxOnly)
		{
			rxOnlyCheckBox.Checked = settings.RxOnly;
			// Called explicitly because setting Checked to its current value raises no
			// CheckedChanged event, yet the transmit controls still need to be enabled or disabled
			// to match.
			UpdateRxOnly();
		}
		if (currentRules.SupportsSquelchLevel)
		{
			squelchComboBox.SelectedIndex = settings.SquelchLevel;
		}
		if (currentRules.SupportsTalkaround)
		{
			talkaroundCheckBox.Checked = settings.Talkaround;
		}
		if (currentRules.SupportsRxFrequency)
		{
			rxFrequency = settings.RxFrequency;
			// Every frequency and offset text uses the same format string, so values round-trip
			// through the same decimal layout.
			rxFrequencyTextBox.Text = rxFrequency.ToString(StringDecoder.Decode(760904089));
		}
		if (currentRules.SupportsLevel)
		{
			levelComboBox.SelectedIndex = settings.Level;
		}
		if (currentRules.SupportsTxFrequency)
		{
			txFrequency = settings.TxFrequency;
			txFrequencyTextBox.Text = txFrequency.ToString(StringDecoder.Decode(760904089));
		}
		if (currentRules.SupportsTxLevel)
		{
			txLevelComboBox.SelectedIndex = settings.TxLevel;
		}
		if (currentRules.SupportsTxAdmit)
		{
			txAdmitComboBox.SelectedIndex = settings.TxAdmit;
		}
		else
		{
			// When the rules do not support TxAdmit, the settings object is forced to 0 during
			// load, before any save happens.
			settings.TxAdmit = 0;
		}
		if (currentRules.SupportsTimeout)
		{
			timeoutUpDown.Value = settings.Timeout;
		}
		if (currentRules.SupportsTimeoutRekey)
		{
			timeoutRekeyUpDown.Value = settings.TimeoutRekey;
		}
		// The offset lives in application settings, not in the channel, so one offset value is
		// shared by every channel edited.
		if (currentRules.SupportsOffset)
		{
			offsetTextBox.Text = JALBETIX.DP104.Properties.Settings.Default.FrequencyOffset.ToString(StringDecoder.Decode(760904089));
		}
		// Talkaround only makes sense when the two frequencies differ. If frequencies are not
		// supported, the fields keep whatever they last held.
		if (txFrequency == rxFrequency)
		{
			talkaroundCheckBox.Enabled = false;
			return;
		}
		talkaroundCheckBox.Enabled = true;
	}

	/// <summary>
	/// Binds the digital lists, each headed by its sentinel; filters get two heads, None then All,
	/// before the stored filters. The order of the blocks matters. Extended is resolved before the
	/// extended mode block, which reads extendedCheckBox.Checked. Restrict is set before
	/// FillChoiceItems runs at the end.
	/// </summary>
	private void LoadDigitalSettings()
	{
		if (digitalRules.SupportsAddress)
		{
			addresses.Clear();
			addresses.Add(noAddress);
			addresses.AddRange(wizardPage.Data().RxGroups().Items());
			addressComboBox.DataSource = addresses;
			((CurrencyManager)addressComboBox.BindingContext[addressComboBox.DataSource]).Refresh();
			addressComboBox.SelectedValue = settings.AddressId;
			if (addressComboBox.SelectedValue == null && addressComboBox.Items.Count > 0)
			{
				addressComboBox.SelectedIndex = 0;
			}
		}
		if (digitalRules.SupportsCommandOption)
		{
			commandOptions.Clear();
			commandOptions.Add(noCommandOption);
			commandOptions.AddRange(wizardPage.Data().Signals().GetAll());
			commandOptionComboBox.DataSource = commandOptions;
			((CurrencyManager)commandOptionComboBox.BindingContext[commandOptionComboBox.DataSource]).Refresh();
			commandOptionComboBox.SelectedValue = settings.CommandOptionId;
			if (commandOptionComboBox.SelectedValue == null && commandOptionComboBox.Items.Count > 0)
			{
				commandOptionComboBox.SelectedIndex = 0;
			}
		}
		if (digitalRules.SupportsOutput)
		{
			outputs.Clear();
			outputs.Add(noOutput);
			outputs.AddRange(wizardPage.Data().Signaling().Outputs());
			outputComboBox.DataSource = outputs;
			((CurrencyManager)outputComboBox.BindingContext[outputComboBox.DataSource]).Refresh();
			outputComboBox.SelectedValue = settings.OutputId;
			if (outputComboBox.SelectedValue == null && outputComboBox.Items.Count > 0)
			{
				outputComboBox.SelectedIndex = 0;
			}
		}
		if (digitalRules.SupportsFilter)
		{
			filters.Clear();
			filters.Add(FilterOption.CreateNone());
			filters.Add(FilterOption.CreateAll());
			filters.AddRange(wizardPage.Data().Filters().GetAll());
			filterComboBox.DataSource = filters;
			((CurrencyManager)filterComboBox.BindingContext[filterComboBox.DataSource]).Refresh();
			filterComboBox.SelectedValue = settings.FilterId;
			if (filterComboBox.SelectedValue == null && filterComboBox.Items.Count > 0)
			{
				filterComboBox.SelectedIndex = 0;
			}
		}
		if (digitalRules.SupportsExtended)
		{
			// UpdateExtended sets the extended checkbox and the color code maximum. The color code
			// value is applied only if it is supported.
			UpdateExtended(digitalRules.SupportsColorCode);
		}
		else if (digitalRules.SupportsColorCode)
		{
			colorCodeUpDown.Value = settings.ColorCode;
		}
		if (digitalRules.SupportsTimeSlot)
		{
			timeSlotComboBox.SelectedIndex = settings.TimeSlot;
		}
		if (digitalRules.SupportsFilterEnabled)
		{
			filterCheckBox.Checked = settings.FilterEnabled;
			// The handler is called explicitly because an unchanged Checked value raises no event.
			// If filtering ends up disabled, the handler moves the filter combo to index 0 (the
			// None entry), replacing the stored filter selection chosen above.
			filterCheckBox_CheckedChanged(filterCheckBox, null);
		}
		if (digitalRules.SupportsRestrict)
		{
			restrictCheckBox.Checked = settings.Restrict;
			// Enables or disables receive-only to match restrict, and rebuilds the choice list for
			// the restrict state.
			UpdateRestrict();
		}
		if (digitalRules.SupportsTalkaround)
		{
			talkaroundCheckBox.Checked = settings.Talkaround;
		}
		if (digitalRules.SupportsDigitalMode)
		{
			digitalModeComboBox.SelectedIndex = settings.DigitalMode;
		}
		if (digitalRules.SupportsDigitalFlag1)
		{
			digitalFlag1CheckBox.Checked = settings.DigitalFlag1;
		}
		if (digitalRules.SupportsSlotMode)
		{
			slotModeComboBox.SelectedIndex = settings.SlotMode;
		}
		if (digitalRules.SupportsSlotOption)
		{
			// Slot option is editable only for slot mode index 2; otherwise it is shown disabled
			// at 0. SaveDigitalSettings writes 0 under the same test.
			if (slotModeComboBox.SelectedIndex == 2)
			{
				slotOptionComboBox.Enabled = true;
				slotOptionComboBox.SelectedIndex = settings.SlotOption;
			}
			else
			{
				slotOptionComboBox.Enabled = false;
				slotOptionComboBox.SelectedIndex = 0;
			}
		}
		if (digitalRules.SupportsSlotAssign)
		{
			slotAssignComboBox.SelectedIndex = settings.SlotAssign;
		}
		if (digitalRules.SupportsExtendedMode)
		{
			// Extended mode is editable only while the extended checkbox, set earlier by
			// UpdateExtended, is checked; otherwise it shows index 0.
			if (extendedCheckBox.Checked)
			{
				extendedModeComboBox.Enabled = true;
				extendedModeComboBox.SelectedIndex = settings.ExtendedMode;
			}
			else
			{
				extendedModeComboBox.Enabled = false;
				extendedModeComboBox.SelectedIndex = 0;
			}
		}
		if (digitalRules.SupportsDigitalFlag2)
		{
			digitalFlag2CheckBox.Checked = settings.DigitalFlag2;
			// Flag 3 is disabled when flag 2 is off. Otherwise its enablement follows
			// digitalFlag2CheckBox_CheckedChanged.
			if (!settings.DigitalFlag2)
			{
				digitalFlag3CheckBox.Enabled = false;
			}
		}
		if (digitalRules.SupportsDigitalFlag3)
		{
			digitalFlag3CheckBox.Checked = settings.DigitalFlag3;
		}
		if (digitalRules.SupportsDigitalFlag4)
		{
			digitalFlag4CheckBox.Checked = settings.DigitalFlag4;
		}
		if (digitalRules.SupportsDigitalTxFlag)
		{
			digitalTxFlagCheckBox.Checked = settings.DigitalTxFlag;
		}
		// Runs last, so FillChoiceItems sees the restrict checkbox already loaded.
		if (digitalRules.SupportsChoice)
		{
			FillChoiceItems(settings.Choice);
		}
	}

	/// <summary>
	/// Copies the analog fields. Area lists are headed by the none area, and the area handler is
	/// called explicitly so the area flag's enablement matches the loaded selection.
	/// </summary>
	private void LoadAnalogSettings()
	{
		if (analogRules.SupportsRxArea)
		{
			rxAreas.Clear();
			rxAreas.Add(noArea);
			rxAreas.AddRange(wizardPage.Data().Signaling().Areas());
			rxAreaComboBox.DataSource = rxAreas;
			((CurrencyManager)rxAreaComboBox.BindingContext[rxAreaComboBox.DataSource]).Refresh();
			rxAreaComboBox.SelectedValue = settings.RxAreaId;
			if (rxAreaComboBox.SelectedValue == null && rxAreaComboBox.Items.Count > 0)
			{
				rxAreaComboBox.SelectedIndex = 0;
			}
			rxAreaComboBox_SelectedValueChanged(rxAreaComboBox, null);
		}
		if (analogRules.SupportsTxArea)
		{
			txAreas.Clear();
			txAreas.Add(noArea);
			txAreas.AddRange(wizardPage.Data().Signaling().Areas());
			txAreaComboBox.DataSource = txAreas;
			((CurrencyManager)txAreaComboBox.BindingContext[txAreaComboBox.DataSource]).Refresh();
			txAreaComboBox.SelectedValue = settings.TxAreaId;
			if (txAreaComboBox.SelectedValue == null && txAreaComboBox.Items.Count > 0)
			{
				txAreaComboBox.SelectedIndex = 0;
			}
		}
		if (analogRules.SupportsBandwidth)
		{
			bandwidthComboBox.SelectedIndex = settings.Bandwidth;
		}
		if (analogRules.SupportsSquelch)
		{
			squelchComboBox.SelectedIndex = settings.SquelchLevel;
		}
		if (analogRules.SupportsVoiceOption)
		{
			voiceOptionComboBox.SelectedIndex = settings.VoiceOption;
		}
		if (analogRules.SupportsDelay)
		{
			delayCheckBox.Checked = settings.DelayEnabled;
			// The delay time is loaded even when the delay is off. UpdateDelay then enables the
			// time field only if the checkbox is checked.
			delayUpDown.Value = settings.DelayTime;
			UpdateDelay();
		}
		if (analogRules.SupportsAnalogFlag1)
		{
			analogFlag1CheckBox.Checked = settings.AnalogFlag1;
		}
		if (analogRules.SupportsAnalogFlag2)
		{
			analogFlag2CheckBox.Checked = settings.AnalogFlag2;
		}
		if (analogRules.SupportsAnalogMode)
		{
			analogModeComboBox.SelectedIndex = settings.AnalogMode;
		}
		// With customizable codes the stored tone is normalized and shown as typed. Otherwise an
		// empty tone, or one not in the list, shows the Off placeholder, because a list-only combo
		// cannot display other text.
		if (analogRules.SupportsTones)
		{
			if (analogRules.ToneCodes.CustomizeEnable)
			{
				rxToneComboBox.Text = analogRules.ToneCodes.Normalize(settings.RxTone);
			}
			else if (string.IsNullOrWhiteSpace(settings.RxTone) || !rxToneComboBox.Items.Contains(settings.RxTone))
			{
				rxToneComboBox.Text = PlaceholderText.Off;
			}
			else
			{
				rxToneComboBox.Text = settings.RxTone;
			}
			// Tone mode and tone option enablement depend on the tone text, so they are set after
			// it.
			rxToneModeComboBox.SelectedIndex = settings.RxToneMode;
			UpdateToneOption();
		}
		if (analogRules.SupportsToneOption)
		{
			toneOptionComboBox.SelectedIndex = settings.ToneOption;
		}
		if (analogRules.SupportsAreaFlag)
		{
			areaFlagCheckBox.Checked = settings.AreaFlag;
		}
		if (analogRules.SupportsTones)
		{
			if (analogRules.ToneCodes.CustomizeEnable)
			{
				txToneComboBox.Text = analogRules.ToneCodes.Normalize(settings.TxTone);
			}
			else if (string.IsNullOrWhiteSpace(settings.TxTone) || !txToneComboBox.Items.Contains(settings.TxTone))
			{
				txToneComboBox.Text = PlaceholderText.Off;
			}
			else
			{
				txToneComboBox.Text = settings.TxTone;
			}
			txToneModeComboBox.SelectedIndex = settings.TxToneMode;
		}
		if (analogRules.SupportsAnalogTxFlag)
		{
			analogTxFlagCheckBox.Checked = settings.AnalogTxFlag;
		}
	}

	/// <summary>
	/// Combines the digital and analog loads in that order under compositeRules. Tone handling
	/// differs from analog: an empty tone or the Off placeholder is replaced by a fixed code string
	/// and written back into settings. Loading a composite channel can therefore change the
	/// settings object.
	/// </summary>
	private void LoadCompositeSettings()
	{
		if (compositeRules.SupportsAddress)
		{
			addresses.Clear();
			addresses.Add(noAddress);
			addresses.AddRange(wizardPage.Data().RxGroups().Items());
			addressComboBox.DataSource = addresses;
			((CurrencyManager)addressComboBox.BindingContext[addressComboBox.DataSource]).Refresh();
			addressComboBox.SelectedValue = settings.AddressId;
			if (addressComboBox.SelectedValue == null && addressComboBox.Items.Count > 0)
			{
				addressComboBox.SelectedIndex = 0;
			}
		}
		if (compositeRules.SupportsCommandOption)
		{
			commandOptions.Clear();
			commandOptions.Add(noCommandOption);
			commandOptions.AddRange(wizardPage.Data().Signals().GetAll());
			commandOptionComboBox.DataSource = commandOptions;
			((CurrencyManager)commandOptionComboBox.BindingContext[commandOptionComboBox.DataSource]).Refresh();
			commandOptionComboBox.SelectedValue = settings.CommandOptionId;
			if (commandOptionComboBox.SelectedValue == null && commandOptionComboBox.Items.Count > 0)
			{
				commandOptionComboBox.SelectedIndex = 0;
			}
		}
		if (compositeRules.SupportsOutput)
		{
			outputs.Clear();
			outputs.Add(noOutput);
			outputs.AddRange(wizardPage.Data().Signaling().Outputs());
			outputComboBox.DataSource = outputs;
			((CurrencyManager)outputComboBox.BindingContext[outputComboBox.DataSource]).Refresh();
			outputComboBox.SelectedValue = settings.OutputId;
			if (outputComboBox.SelectedValue == null && outputComboBox.Items.Count > 0)
			{
				outputComboBox.SelectedIndex = 0;
			}
		}
		if (compositeRules.SupportsFilter)
		{
			filters.Clear();
			filters.Add(FilterOption.CreateNone());
			filters.Add(FilterOption.CreateAll());
			filters.AddRange(wizardPage.Data().Filters().GetAll());
			filterComboBox.DataSource = filters;
			((CurrencyManager)filterComboBox.BindingContext[filterComboBox.DataSource]).Refresh();
			filterComboBox.SelectedValue = settings.FilterId;
			if (filterComboBox.SelectedValue == null && filterComboBox.Items.Count > 0)
			{
				filterComboBox.SelectedIndex = 0;
			}
		}
		if (compositeRules.SupportsExtended)
		{
			UpdateExtended(compositeRules.SupportsColorCode);
		}
		else if (compositeRules.SupportsColorCode)
		{
			colorCodeUpDown.Value = settings.ColorCode;
		}
		if (compositeRules.SupportsTimeSlot)
		{
			timeSlotComboBox.SelectedIndex = settings.TimeSlot;
		}
		if (compositeRules.SupportsFilterEnabled)
		{
			filterCheckBox.Checked = settings.FilterEnabled;
			filterCheckBox_CheckedChanged(filterCheckBox, null);
		}
		if (compositeRules.SupportsRestrict)
		{
			restrictCheckBox.Checked = settings.Restrict;
			UpdateRestrict();
		}
		if (compositeRules.SupportsTalkaround)
		{
			talkaroundCheckBox.Checked = settings.Talkaround;
		}
		if (compositeRules.SupportsDigitalMode)
		{
			digitalModeComboBox.SelectedIndex = settings.DigitalMode;
		}
		if (compositeRules.SupportsDigitalFlag1)
		{
			digitalFlag1CheckBox.Checked = settings.DigitalFlag1;
		}
		if (compositeRules.SupportsSlotMode)
		{
			slotModeComboBox.SelectedIndex = settings.SlotMode;
		}
		if (compositeRules.SupportsSlotOption)
		{
			if (slotModeComboBox.SelectedIndex == 2)
			{
				slotOptionComboBox.Enabled = true;
				slotOptionComboBox.SelectedIndex = settings.SlotOption;
			}
			else
			{
				slotOptionComboBox.Enabled = false;
				slotOptionComboBox.SelectedIndex = 0;
			}
		}
		if (compositeRules.SupportsSlotAssign)
		{
			slotAssignComboBox.SelectedIndex = settings.SlotAssign;
		}
		if (compositeRules.SupportsExtendedMode)
		{
			if (extendedCheckBox.Checked)
			{
				extendedModeComboBox.Enabled = true;
				extendedModeComboBox.SelectedIndex = settings.ExtendedMode;
			}
			else
			{
				extendedModeComboBox.Enabled = false;
				extendedModeComboBox.SelectedIndex = 0;
			}
		}
		if (compositeRules.SupportsDigitalFlag2)
		{
			digitalFlag2CheckBox.Checked = settings.DigitalFlag2;
			if (!settings.DigitalFlag2)
			{
				digitalFlag3CheckBox.Enabled = false;
			}
		}
		if (compositeRules.SupportsDigitalFlag3)
		{
			digitalFlag3CheckBox.Checked = settings.DigitalFlag3;
		}
		if (compositeRules.SupportsDigitalFlag4)
		{
			digitalFlag4CheckBox.Checked = settings.DigitalFlag4;
		}
		if (compositeRules.SupportsDigitalTxFlag)
		{
			digitalTxFlagCheckBox.Checked = settings.DigitalTxFlag;
		}
		if (compositeRules.SupportsChoice)
		{
			FillChoiceItems(settings.Choice);
		}
		if (compositeRules.SupportsRxArea)
		{
			rxAreas.Clear();
			rxAreas.Add(noArea);
			rxAreas.AddRange(wizardPage.Data().Signaling().Areas());
			rxAreaComboBox.DataSource = rxAreas;
			((CurrencyManager)rxAreaComboBox.BindingContext[rxAreaComboBox.DataSource]).Refresh();
			rxAreaComboBox.SelectedValue = settings.RxAreaId;
			if (rxAreaComboBox.SelectedValue == null && rxAreaComboBox.Items.Count > 0)
			{
				rxAreaComboBox.SelectedIndex = 0;
			}
			rxAreaComboBox_SelectedValueChanged(rxAreaComboBox, null);
		}
		if (compositeRules.SupportsTxArea)
		{
			txAreas.Clear();
			txAreas.Add(noArea);
			txAreas.AddRange(wizardPage.Data().Signaling().Areas());
			txAreaComboBox.DataSource = txAreas;
			((CurrencyManager)txAreaComboBox.BindingContext[txAreaComboBox.DataSource]).Refresh();
			txAreaComboBox.SelectedValue = settings.TxAreaId;
			if (txAreaComboBox.SelectedValue == null && txAreaComboBox.Items.Count > 0)
			{
				txAreaComboBox.SelectedIndex = 0;
			}
		}
		if (compositeRules.SupportsBandwidth)
		{
			bandwidthComboBox.SelectedIndex = settings.Bandwidth;
		}
		if (compositeRules.SupportsSquelch)
		{
			squelchComboBox.SelectedIndex = settings.SquelchLevel;
		}
		if (compositeRules.SupportsVoiceOption)
		{
			voiceOptionComboBox.SelectedIndex = settings.VoiceOption;
		}
		if (compositeRules.SupportsDelay)
		{
			delayCheckBox.Checked = settings.DelayEnabled;
			delayUpDown.Value = settings.DelayTime;
			UpdateDelay();
		}
		if (compositeRules.SupportsAnalogFlag1)
		{
			analogFlag1CheckBox.Checked = settings.AnalogFlag1;
		}
		if (compositeRules.SupportsAnalogFlag2)
		{
			analogFlag2CheckBox.Checked = settings.AnalogFlag2;
		}
		if (compositeRules.SupportsAnalogMode)
		{
			analogModeComboBox.SelectedIndex = settings.AnalogMode;
		}
		if (compositeRules.SupportsTones)
		{
			if (compositeRules.ToneCodes.CustomizeEnable)
			{
				// In customizable mode only empty or Off values are replaced. The list-only branch
				// below also replaces any tone not in the list.
				if (string.IsNullOrWhiteSpace(settings.RxTone) || settings.RxTone == PlaceholderText.Off)
				{
					settings.RxTone = StringDecoder.Decode(760904042);
				}
				rxToneComboBox.Text = compositeRules.ToneCodes.Normalize(settings.RxTone);
			}
			else
			{
				if (string.IsNullOrWhiteSpace(settings.RxTone) || !rxToneComboBox.Items.Contains(settings.RxTone) || settings.RxTone == PlaceholderText.Off)
				{
					settings.RxTone = StringDecoder.Decode(760904042);
				}
				rxToneComboBox.Text = settings.RxTone;
			}
			rxToneModeComboBox.SelectedIndex = settings.RxToneMode;
			UpdateToneOption();
		}
		if (compositeRules.SupportsToneOption)
		{
			toneOptionComboBox.SelectedIndex = settings.ToneOption;
		}
		if (compositeRules.SupportsAreaFlag)
		{
			areaFlagCheckBox.Checked = settings.AreaFlag;
		}
		if (compositeRules.SupportsTones)
		{
			if (compositeRules.ToneCodes.CustomizeEnable)
			{
				if (string.IsNullOrWhiteSpace(settings.TxTone) || settings.TxTone == PlaceholderText.Off)
				{
					settings.TxTone = StringDecoder.Decode(760904042);
				}
				txToneComboBox.Text = compositeRules.ToneCodes.Normalize(settings.TxTone);
			}
			else
			{
				if (string.IsNullOrWhiteSpace(settings.TxTone) || !txToneComboBox.Items.Contains(settings.TxTone) || settings.TxTone == PlaceholderText.Off)
				{
					settings.TxTone = StringDecoder.Decode(760904042);
				}
				txToneComboBox.Text = settings.TxTone;
			}
			txToneModeComboBox.SelectedIndex = settings.TxToneMode;
		}
		if (compositeRules.SupportsAnalogTxFlag)
		{
			analogTxFlagCheckBox.Checked = settings.AnalogTxFlag;
		}
	}

	/// <summary>
	/// Nothing is saved until SetSettings has supplied an object. Common fields are saved first,
	/// then the branch for the current signal type.
	/// </summary>
	private void SaveSettings()
	{
		if (settings != null)
		{
			SaveCommonSettings();
			if (GetSignalType() == SignalTypes.Digital)
			{
				SaveDigitalSettings();
			}
			else if (GetSignalType() == SignalTypes.Analog)
			{
				SaveAnalogSettings();
			}
			else
			{
				SaveCompositeSettings();
			}
		}
	}

	/// <summary>
	/// Copies the fields gated by currentRules back into settings. For bound combos, a non-int
	/// SelectedValue (nothing selected or unbound) is saved as the type's none id.
	/// </summary>
	private void SaveCommonSettings()
	{
		if (currentRules.SupportsChannelEntry)
		{
			if (channelEntryComboBox.SelectedValue is int)
			{
				settings.ChannelEntryId = (int)channelEntryComboBox.SelectedValue;
			}
			else
			{
				settings.ChannelEntryId = ChannelEntry.GetNoneId();
			}
		}
		if (currentRules.SupportsSignalType)
		{
			settings.SignalType = (SignalTypes)signalTypeComboBox.SelectedIndex;
		}
		if (currentRules.SupportsChannelEntryEnabled)
		{
			settings.ChannelEntryEnabled = channelEntryCheckBox.Checked;
		}
		if (currentRules.SupportsAuxiliary)
		{
			settings.Auxiliary = auxiliaryCheckBox.Checked;
		}
		if (currentRules.SupportsRxOnly)
		{
			settings.RxOnly = rxOnlyCheckBox.Checked;
		}
		if (currentRules.SupportsSquelchLevel)
		{
			settings.SquelchLevel = squelchComboBox.SelectedIndex;
		}
		if (currentRules.SupportsTalkaround)
		{
			settings.Talkaround = talkaroundCheckBox.Checked;
		}
		if (currentRules.SupportsRxFrequency)
		{
			// Frequencies come from the working fields, which the Validating handlers keep in step
			// with the text boxes.
			settings.RxFrequency = rxFrequency;
		}
		if (currentRules.SupportsLevel)
		{
			settings.Level = levelComboBox.SelectedIndex;
		}
		if (currentRules.SupportsTxFrequency)
		{
			settings.TxFrequency = txFrequency;
		}
		if (currentRules.SupportsTxLevel)
		{
			settings.TxLevel = txLevelComboBox.SelectedIndex;
		}
		if (currentRules.SupportsTxAdmit)
		{
			settings.TxAdmit = txAdmitComboBox.SelectedIndex;
		}
		if (currentRules.SupportsTimeout)
		{
			settings.Timeout = (int)timeoutUpDown.Value;
		}
		if (currentRules.SupportsTimeoutRekey)
		{
			settings.TimeoutRekey = (int)timeoutRekeyUpDown.Value;
		}
		if (currentRules.SupportsOffset)
		{
			// The offset is parsed with the current culture. Unparsable text leaves the stored
			// offset unchanged. A valid value is saved to application settings at once.
			decimal result = default(decimal);
			if (decimal.TryParse(offsetTextBox.Text, out result))
			{
				JALBETIX.DP104.Properties.Settings.Default.FrequencyOffset = result;
				JALBETIX.DP104.Properties.Settings.Default.Save();
			}
		}
	}

	/// <summary>
	/// Mirrors LoadDigitalSettings. Id combos fall back to their none ids, and the filter falls
	/// back to the id of a freshly created None option.
	/// </summary>
	private void SaveDigitalSettings()
	{
		if (digitalRules.SupportsAddress)
		{
			if (addressComboBox.SelectedValue is int)
			{
				settings.AddressId = (int)addressComboBox.SelectedValue;
			}
			else
			{
				settings.AddressId = AddressItem.GetNoneId();
			}
		}
		if (digitalRules.SupportsCommandOption)
		{
			if (commandOptionComboBox.SelectedValue is int)
			{
				settings.CommandOptionId = (int)commandOptionComboBox.SelectedValue;
			}
			else
			{
				settings.CommandOptionId = CommandOption.GetNoneId();
			}
		}
		if (digitalRules.SupportsOutput)
		{
			if (outputComboBox.SelectedValue is int)
			{
				settings.OutputId = (int)outputComboBox.SelectedValue;
			}
			else
			{
				settings.OutputId = OutputItem.GetNoneId();
			}
		}
		if (digitalRules.SupportsFilter)
		{
			if (filterComboBox.SelectedValue is int)
			{
				settings.FilterId = (int)filterComboBox.SelectedValue;
			}
			else
			{
				settings.FilterId = FilterOption.CreateNone().ID;
			}
		}
		if (digitalRules.SupportsColorCode)
		{
			// The up-down value is truncated to int; its maximum is 14 or 15 depending on the
			// extended state.
			settings.ColorCode = (int)colorCodeUpDown.Value;
		}
		if (digitalRules.SupportsTimeSlot)
		{
			settings.TimeSlot = timeSlotComboBox.SelectedIndex;
		}
		if (digitalRules.SupportsFilterEnabled)
		{
			settings.FilterEnabled = filterCheckBox.Checked;
		}
		if (digitalRules.SupportsRestrict)
		{
			settings.Restrict = restrictCheckBox.Checked;
		}
		if (digitalRules.SupportsDigitalMode)
		{
			settings.DigitalMode = digitalModeComboBox.SelectedIndex;
		}
		if (digitalRules.SupportsDigitalFlag1)
		{
			settings.DigitalFlag1 = digitalFlag1CheckBox.Checked;
		}
		if (digitalRules.SupportsExtended)
		{
			settings.Extended = extendedCheckBox.Checked;
		}
		if (digitalRules.SupportsSlotMode)
		{
			settings.SlotMode = slotModeComboBox.SelectedIndex;
		}
		// The slot option is saved only in slot mode 2. Any other mode stores 0, matching what the
		// load shows.
		if (digitalRules.SupportsSlotOption)
		{
			if (slotModeComboBox.SelectedIndex == 2)
			{
				settings.SlotOption = slotOptionComboBox.SelectedIndex;
			}
			else
			{
				settings.SlotOption = 0;
			}
		}
		if (digitalRules.SupportsSlotAssign)
		{
			settings.SlotAssign = slotAssignComboBox.SelectedIndex;
		}
		if (digitalRules.SupportsExtendedMode)
		{
			settings.ExtendedMode = extendedModeComboBox.SelectedIndex;
		}
		if (digitalRules.SupportsDigitalFlag2)
		{
			settings.DigitalFlag2 = digitalFlag2CheckBox.Checked;
		}
		if (digitalRules.SupportsDigitalFlag3)
		{
			settings.DigitalFlag3 = digitalFlag3CheckBox.Checked;
		}
		if (digitalRules.SupportsDigitalFlag4)
		{
			settings.DigitalFlag4 = digitalFlag4CheckBox.Checked;
		}
		if (digitalRules.SupportsDigitalTxFlag)
		{
			settings.DigitalTxFlag = digitalTxFlagCheckBox.Checked;
		}
		if (digitalRules.SupportsChoice)
		{
			// The choice value is stored, not the index, since loading selects by value. With entry
			// 1 removed, value 2 sits at index 1 and still saves as 2.
			settings.Choice = (int)choiceComboBox.SelectedValue;
		}
	}

	/// <summary>
	/// Mirrors LoadAnalogSettings. Tones are saved as the raw combo text, which
	/// toneComboBox_Validating has normalized when the combo was visible.
	/// </summary>
	private void SaveAnalogSettings()
	{
		if (analogRules.SupportsRxArea)
		{
			if (rxAreaComboBox.SelectedValue is int)
			{
				settings.RxAreaId = (int)rxAreaComboBox.SelectedValue;
			}
			else
			{
				settings.RxAreaId = AreaItem.GetNoneId();
			}
		}
		if (analogRules.SupportsTxArea)
		{
			if (txAreaComboBox.SelectedValue is int)
			{
				settings.TxAreaId = (int)txAreaComboBox.SelectedValue;
			}
			else
			{
				settings.TxAreaId = AreaItem.GetNoneId();
			}
		}
		if (analogRules.SupportsBandwidth)
		{
			settings.Bandwidth = bandwidthComboBox.SelectedIndex;
		}
		if (analogRules.SupportsSquelch)
		{
			settings.SquelchLevel = squelchComboBox.SelectedIndex;
		}
		if (analogRules.SupportsVoiceOption)
		{
			settings.VoiceOption = voiceOptionComboBox.SelectedIndex;
		}
		if (analogRules.SupportsDelay)
		{
			settings.DelayEnabled = delayCheckBox.Checked;
			// The delay time is stored only while the delay is enabled, so turning it off keeps
			// the previously stored time.
			if (settings.DelayEnabled)
			{
				settings.DelayTime = (int)delayUpDown.Value;
			}
		}
		if (analogRules.SupportsAnalogFlag1)
		{
			settings.AnalogFlag1 = analogFlag1CheckBox.Checked;
		}
		if (analogRules.SupportsAnalogFlag2)
		{
			settings.AnalogFlag2 = analogFlag2CheckBox.Checked;
		}
		if (analogRules.SupportsAnalogMode)
		{
			settings.AnalogMode = analogModeComboBox.SelectedIndex;
		}
		if (analogRules.SupportsTones)
		{
			settings.RxTone = rxToneComboBox.Text;
			settings.RxToneMode = rxToneModeComboBox.SelectedIndex;
		}
		if (analogRules.SupportsToneOption)
		{
			settings.ToneOption = toneOptionComboBox.SelectedIndex;
		}
		if (analogRules.SupportsAreaFlag)
		{
			settings.AreaFlag = areaFlagCheckBox.Checked;
		}
		if (analogRules.SupportsTones)
		{
			settings.TxTone = txToneComboBox.Text;
			settings.TxToneMode = txToneModeComboBox.SelectedIndex;
		}
		if (analogRules.SupportsAnalogTxFlag)
		{
			settings.AnalogTxFlag = analogTxFlagCheckBox.Checked;
		}
	}

	/// <summary>
	/// Mirrors LoadCompositeSettings with every flag taken from compositeRules.
	/// </summary>
	private void SaveCompositeSettings()
	{
		if (compositeRules.SupportsAddress)
		{
			if (addressComboBox.SelectedValue is int)
			{
				settings.AddressId = (int)addressComboBox.SelectedValue;
			}
			else
			{
				settings.AddressId = AddressItem.GetNoneId();
			}
		}
		if (compositeRules.SupportsCommandOption)
		{
			if (commandOptionComboBox.SelectedValue is int)
			{
				settings.CommandOptionId = (int)commandOptionComboBox.SelectedValue;
			}
			else
			{
				settings.CommandOptionId = CommandOption.GetNoneId();
			}
		}
		if (compositeRules.SupportsOutput)
		{
			if (outputComboBox.SelectedValue is int)
			{
				settings.OutputId = (int)outputComboBox.SelectedValue;
			}
			else
			{
				settings.OutputId = OutputItem.GetNoneId();
			}
		}
		if (compositeRules.SupportsFilter)
		{
			if (filterComboBox.SelectedValue is int)
			{
				settings.FilterId = (int)filterComboBox.SelectedValue;
			}
			else
			{
				settings.FilterId = FilterOption.CreateNone().ID;
			}
		}
		if (compositeRules.SupportsColorCode)
		{
			settings.ColorCode = (int)colorCodeUpDown.Value;
		}
		if (compositeRules.SupportsTimeSlot)
		{
			settings.TimeSlot = timeSlotComboBox.SelectedIndex;
		}
		if (compositeRules.SupportsFilterEnabled)
		{
			settings.FilterEnabled = filterCheckBox.Checked;
		}
		if (compositeRules.SupportsRestrict)
		{
			settings.Restrict = restrictCheckBox.Checked;
		}
		if (compositeRules.SupportsDigitalMode)
		{
			settings.DigitalMode = digitalModeComboBox.SelectedIndex;
		}
		if (compositeRules.SupportsDigitalFlag1)
		{
			settings.DigitalFlag1 = digitalFlag1CheckBox.Checked;
		}
		if (compositeRules.SupportsExtended)
		{
			settings.Extended = extendedCheckBox.Checked;
		}
		if (compositeRules.SupportsSlotMode)
		{
			settings.SlotMode = slotModeComboBox.SelectedIndex;
		}
		if (compositeRules.SupportsSlotOption)
		{
			if (slotModeComboBox.SelectedIndex == 2)
			{
				settings.SlotOption = slotOptionComboBox.SelectedIndex;
			}
			else
			{
				settings.SlotOption = 0;
			}
		}
		if (compositeRules.SupportsSlotAssign)
		{
			settings.SlotAssign = slotAssignComboBox.SelectedIndex;
		}
		if (compositeRules.SupportsExtendedMode)
		{
			settings.ExtendedMode = extendedModeComboBox.SelectedIndex;
		}
		if (compositeRules.SupportsDigitalFlag2)
		{
			settings.DigitalFlag2 = digitalFlag2CheckBox.Checked;
		}
		if (compositeRules.SupportsDigitalFlag3)
		{
			settings.DigitalFlag3 = digitalFlag3CheckBox.Checked;
		}
		if (compositeRules.SupportsDigitalFlag4)
		{
			settings.DigitalFlag4 = digitalFlag4CheckBox.Checked;
		}
		if (compositeRules.SupportsDigitalTxFlag)
		{
			settings.DigitalTxFlag = digitalTxFlagCheckBox.Checked;
		}
		if (compositeRules.SupportsChoice)
		{
			// Unboxes the selected choice value. It relies on FillChoiceItems having bound the
			// list during load, which LoadCompositeSettings does under the same flag.
			settings.Choice = (int)choiceComboBox.SelectedValue;
		}
		if (compositeRules.SupportsRxArea)
		{
			if (rxAreaComboBox.SelectedValue is int)
			{
				settings.RxAreaId = (int)rxAreaComboBox.SelectedValue;
			}
			else
			{
				settings.RxAreaId = AreaItem.GetNoneId();
			}
		}
		if (compositeRules.SupportsTxArea)
		{
			if (txAreaComboBox.SelectedValue is int)
			{
				settings.TxAreaId = (int)txAreaComboBox.SelectedValue;
			}
			else
			{
				settings.TxAreaId = AreaItem.GetNoneId();
			}
		}
		if (compositeRules.SupportsBandwidth)
		{
			settings.Bandwidth = bandwidthComboBox.SelectedIndex;
		}
		if (compositeRules.SupportsSquelch)
		{
			settings.SquelchLevel = squelchComboBox.SelectedIndex;
		}
		if (compositeRules.SupportsVoiceOption)
		{
			settings.VoiceOption = voiceOptionComboBox.SelectedIndex;
		}
		if (compositeRules.SupportsDelay)
		{
			settings.DelayEnabled = delayCheckBox.Checked;
			if (settings.DelayEnabled)
			{
				settings.DelayTime = (int)delayUpDown.Value;
			}
		}
		if (compositeRules.SupportsAnalogFlag1)
		{
			settings.AnalogFlag1 = analogFlag1CheckBox.Checked;
		}
		if (compositeRules.SupportsAnalogFlag2)
		{
			settings.AnalogFlag2 = analogFlag2CheckBox.Checked;
		}
		if (compositeRules.SupportsAnalogMode)
		{
			settings.AnalogMode = analogModeComboBox.SelectedIndex;
		}
		if (compositeRules.SupportsTones)
		{
			settings.RxTone = rxToneComboBox.Text;
			settings.RxToneMode = rxToneModeComboBox.SelectedIndex;
		}
		if (compositeRules.SupportsToneOption)
		{
			settings.ToneOption = toneOptionComboBox.SelectedIndex;
		}
		if (compositeRules.SupportsAreaFlag)
		{
			settings.AreaFlag = areaFlagCheckBox.Checked;
		}
		if (compositeRules.SupportsTones)
		{
			settings.TxTone = txToneComboBox.Text;
			settings.TxToneMode = txToneModeComboBox.SelectedIndex;
		}
		if (compositeRules.SupportsAnalogTxFlag)
		{
			settings.AnalogTxFlag = analogTxFlagCheckBox.Checked;
		}
	}

	private void channelEntryComboBox_SelectedValueChanged(object sender, EventArgs e)
	{
		UpdateChannelEntryCheckBox();
	}

	/// <summary>
	/// The checkbox is enabled only for a real entry. The test compares by reference against the
	/// sentinel instance, so a different object with the none id would still count as real.
	/// </summary>
	private void UpdateChannelEntryCheckBox()
	{
		if (channelEntryComboBox.SelectedItem != noChannelEntry)
		{
			channelEntryCheckBox.Enabled = true;
		}
		else
		{
			channelEntryCheckBox.Enabled = false;
		}
	}

	private void restrictCheckBox_CheckedChanged(object sender, EventArgs e)
	{
		UpdateRestrict();
	}

	/// <summary>
	/// Restrict and receive-only exclude each other: a checked restrict disables receive-only, and
	/// UpdateRxOnly does the reverse. The choice list is then rebuilt keeping the current value, so
	/// a selected 1 falls back to the first entry once restrict hides it.
	/// </summary>
	private void UpdateRestrict()
	{
		bool canSetRxOnly = !restrictCheckBox.Checked;
		rxOnlyCheckBox.Enabled = canSetRxOnly;
		if (choiceComboBox.SelectedValue is int)
		{
			FillChoiceItems((int)choiceComboBox.SelectedValue);
		}
		else
		{
			FillChoiceItems(0);
		}
	}

	private void rxOnlyCheckBox_CheckedChanged(object sender, EventArgs e)
	{
		UpdateRxOnly();
	}

	/// <summary>
	/// While receive-only is checked, restrict is cleared and disabled, and every transmit-side
	/// control is disabled. Clearing restrict fires its handler, which rebuilds the choice list.
	/// When receive-only is cleared, the transmit tone mode returns to the state recorded in
	/// txToneModeAllowed instead of being blindly enabled.
	/// </summary>
	private void UpdateRxOnly()
	{
		bool canTransmit = !rxOnlyCheckBox.Checked;
		restrictCheckBox.Enabled = canTransmit;
		if (!canTransmit)
		{
			restrictCheckBox.Checked = false;
		}
		offsetTextBox.Enabled = canTransmit;
		applyOffsetButton.Enabled = canTransmit;
		txFrequencyTextBox.Enabled = canTransmit;
		txToneComboBox.Enabled = canTransmit;
		txAreaComboBox.Enabled = canTransmit;
		txLevelComboBox.Enabled = canTransmit;
		analogModeComboBox.Enabled = canTransmit;
		analogTxFlagCheckBox.Enabled = canTransmit;
		txAdmitComboBox.Enabled = canTransmit;
		timeoutUpDown.Enabled = canTransmit;
		timeoutRekeyUpDown.Enabled = canTransmit;
		choiceComboBox.Enabled = canTransmit;
		filterComboBox.Enabled = canTransmit;
		commandOptionComboBox.Enabled = canTransmit;
		outputComboBox.Enabled = canTransmit;
		digitalTxFlagCheckBox.Enabled = canTransmit;
		if (canTransmit)
		{
			txToneModeComboBox.Enabled = txToneModeAllowed;
		}
		else
		{
			txToneModeComboBox.Enabled = false;
		}
	}

	/// <summary>
	/// Wired to both SelectedIndexChanged and TextChanged, so picking and typing are both handled.
	/// Tone mode applies only when the text is a tone code as PlaceholderText.IsCode judges it.
	/// </summary>
	private void rxToneComboBox_TextChanged(object sender, EventArgs e)
	{
		UpdateToneOption();
		if (PlaceholderText.IsCode(rxToneComboBox.Text))
		{
			rxToneModeComboBox.Enabled = true;
		}
		else
		{
			rxToneModeComboBox.Enabled = false;
		}
	}

	/// <summary>
	/// Receive-only wins over the tone text. Otherwise the code test both enables the mode combo
	/// and records the result for UpdateRxOnly.
	/// </summary>
	private void txToneComboBox_TextChanged(object sender, EventArgs e)
	{
		if (rxOnlyCheckBox.Checked)
		{
			txToneModeComboBox.Enabled = false;
		}
		else if (PlaceholderText.IsCode(txToneComboBox.Text))
		{
			txToneModeComboBox.Enabled = true;
			txToneModeAllowed = true;
		}
		else
		{
			txToneModeComboBox.Enabled = false;
			txToneModeAllowed = false;
		}
	}

	/// <summary>
	/// Tone options are disabled when the receive tone is a digital code.
	/// </summary>
	private void UpdateToneOption()
	{
		toneOptionComboBox.Enabled = !PlaceholderText.IsDigitalCode(rxToneComboBox.Text);
	}

	/// <summary>
	/// The area flag applies only to a real area. If SelectedValue is not an int (unbound or no
	/// selection), enablement is left as it was.
	/// </summary>
	private void rxAreaComboBox_SelectedValueChanged(object sender, EventArgs e)
	{
		if (rxAreaComboBox.SelectedValue is int)
		{
			areaFlagCheckBox.Enabled = (int)rxAreaComboBox.SelectedValue != AreaItem.GetNoneId();
		}
	}

	/// <summary>
	/// The filter combo needs both this checkbox and the global filter switch from the signals
	/// data. When it is disabled it is reset to index 0, which is the None entry once the filter
	/// list is bound.
	/// </summary>
	private void filterCheckBox_CheckedChanged(object sender, EventArgs e)
	{
		filterComboBox.Enabled = filterCheckBox.Checked && wizardPage.Data().Signals().FilterEnabled;
		if (!filterComboBox.Enabled)
		{
			filterComboBox.SelectedIndex = 0;
		}
	}

	private void digitalFlag2CheckBox_CheckedChanged(object sender, EventArgs e)
	{
		if (sender is CheckBox checkBox)
		{
			digitalFlag3CheckBox.Enabled = checkBox.Checked;
		}
	}

	/// <summary>
	/// Clamps the typed offset so that rx plus offset stays inside the install context's limits.
	/// For example, with limits 400 to 480 and rx 470, an offset of 20 gives 490 and is cut to 10.
	/// If the text does not parse, TryParse leaves 0, and the box is rewritten as a formatted 0.
	/// </summary>
	private void offsetTextBox_Validating(object sender, CancelEventArgs e)
	{
		if (sender is TextBox textBox)
		{
			decimal result = default(decimal);
			if (decimal.TryParse(textBox.Text, out result))
			{
				if (rxFrequency + result < (decimal)GetInstallContext().GetMinFrequency())
				{
					result = (decimal)GetInstallContext().GetMinFrequency() - rxFrequency;
				}
				else if (rxFrequency + result > (decimal)GetInstallContext().GetMaxFrequency())
				{
					result = (decimal)GetInstallContext().GetMaxFrequency() - rxFrequency;
				}
			}
			textBox.Text = result.ToString(StringDecoder.Decode(760904089));
		}
	}

	/// <summary>
	/// Sets tx to rx plus the offset, then clamps it through ClampFrequency. The offset box is
	/// rewritten with the difference actually applied. For example, with rx 470, offset 20 and max
	/// 480, tx becomes 480 and the offset shows 10. Settings are updated and extended availability
	/// is checked again, since it depends on rx equalling tx.
	/// </summary>
	private void applyOffsetButton_Click(object sender, EventArgs e)
	{
		decimal result = default(decimal);
		if (!decimal.TryParse(offsetTextBox.Text, out result))
		{
			result = 0m;
		}
		txFrequency = rxFrequency + result;
		// The value is formatted and parsed back, so it carries the same rounding as the displayed
		// text.
		txFrequency = ClampFrequency(txFrequency.ToString(StringDecoder.Decode(760904089)));
		txFrequencyTextBox.Text = txFrequency.ToString(StringDecoder.Decode(760904089));
		offsetTextBox.Text = (txFrequency - rxFrequency).ToString(StringDecoder.Decode(760904089));
		if (txFrequency == rxFrequency)
		{
			talkaroundCheckBox.Enabled = false;
		}
		else
		{
			talkaroundCheckBox.Enabled = true;
		}
		settings.TxFrequency = txFrequency;
		settings.RxFrequency = rxFrequency;
		UpdateExtended(false);
		// For non-digital types with tones, the transmit tone copies the receive tone. The test
		// reads analogRules even in composite mode.
		if (GetSignalType() != SignalTypes.Digital && analogRules.SupportsTones)
		{
			txToneComboBox.Text = rxToneComboBox.Text;
		}
	}

	/// <summary>
	/// Zero or unparsable text becomes the minimum. Values above the maximum become the maximum,
	/// and values below the minimum become the minimum. For example, "0" gives the minimum, and 500
	/// with a 480 limit gives 480.
	/// </summary>
	private decimal ClampFrequency(string text)
	{
		decimal result = default(decimal);
		if (!decimal.TryParse(text, out result))
		{
			result = 0m;
		}
		if (result == 0m)
		{
			return (decimal)GetInstallContext().GetMinFrequency();
		}
		if (result > (decimal)GetInstallContext().GetMaxFrequency())
		{
			result = (decimal)GetInstallContext().GetMaxFrequency();
		}
		else if (result < (decimal)GetInstallContext().GetMinFrequency())
		{
			result = (decimal)GetInstallContext().GetMinFrequency();
		}
		return result;
	}

	/// <summary>
	/// Shared by both frequency boxes. The sender's identity decides which working field is
	/// updated. The box is rewritten with the clamped value, both frequencies are pushed to
	/// settings, and talkaround and extended availability are recomputed.
	/// </summary>
	private void frequencyTextBox_Validating(object sender, CancelEventArgs e)
	{
		if (sender is TextBox textBox)
		{
			decimal frequency = ClampFrequency(textBox.Text);
			textBox.Text = frequency.ToString(StringDecoder.Decode(760904089));
			if (textBox == rxFrequencyTextBox)
			{
				rxFrequency = frequency;
			}
			else
			{
				txFrequency = frequency;
			}
			if (txFrequency == rxFrequency)
			{
				talkaroundCheckBox.Enabled = false;
			}
			else
			{
				talkaroundCheckBox.Enabled = true;
			}
			settings.TxFrequency = txFrequency;
			settings.RxFrequency = rxFrequency;
			UpdateExtended(false);
		}
	}

	/// <summary>
	/// Rekey is off while receive-only is checked. For analog channels it is also off at the
	/// timeout maximum (510 outside digital); other types keep it enabled. The test reads
	/// settings.SignalType, not the panel's own signalType field.
	/// </summary>
	private void timeoutUpDown_ValueChanged(object sender, EventArgs e)
	{
		if (!rxOnlyCheckBox.Checked)
		{
			if (settings.SignalType == SignalTypes.Analog)
			{
				timeoutRekeyUpDown.Enabled = (timeoutUpDown.Value != timeoutUpDown.Maximum);
			}
			else
			{
				timeoutRekeyUpDown.Enabled = true;
			}
		}
		else
		{
			timeoutRekeyUpDown.Enabled = false;
		}
	}

	/// <summary>
	/// Normalizes only visible tone combos, using analogRules.ToneCodes in every mode.
	/// </summary>
	private void toneComboBox_Validating(object sender, CancelEventArgs e)
	{
		if (sender is ComboBox comboBox && comboBox.Visible)
		{
			comboBox.Text = analogRules.ToneCodes.Normalize(comboBox.Text);
		}
	}

	private void delayCheckBox_CheckedChanged(object sender, EventArgs e)
	{
		UpdateDelay();
	}

	private void UpdateDelay()
	{
		delayUpDown.Enabled = delayCheckBox.Checked;
	}

	protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
	{
		KeyEventArgs keyEventArgs = new KeyEventArgs(keyData);
		if (ModifierKeys == Keys.Alt)
		{
			return base.ProcessCmdKey(ref msg, keyData);
		}
		if ((keyEventArgs.KeyCode >= Keys.End && keyEventArgs.KeyCode <= Keys.Down) || keyEventArgs.KeyCode == Keys.Delete || keyEventArgs.KeyCode == Keys.Back)
		{
			return base.ProcessCmdKey(ref msg, keyData);
		}
		if (ActiveControl is TextBox textBox)
		{
			if (textBox != null && (textBox == rxFrequencyTextBox || textBox == txFrequencyTextBox || textBox == offsetTextBox))
			{
				if ((keyEventArgs.KeyCode >= Keys.NumPad0 && keyEventArgs.KeyCode <= Keys.NumPad9) || (keyEventArgs.KeyCode >= Keys.D0 && keyEventArgs.KeyCode <= Keys.D9))
				{
					return base.ProcessCmdKey(ref msg, keyData);
				}
				if (keyEventArgs.KeyCode == Keys.Decimal || keyEventArgs.KeyCode == Keys.OemPeriod)
				{
					// The check runs on the text as it would be after the selection is replaced.
					// For example, "470" with the caret at the end inserts a separator, while
					// "470.5" already holds one and the key is dropped.
					string text = textBox.Text.Remove(textBox.SelectionStart, textBox.SelectionLength);
					if (text.Length > 0 && textBox.SelectionStart > 0 && text.IndexOf(CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator) < 0 && double.TryParse(text, out var _))
					{
						textBox.SelectedText = CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
					}
					return true;
				}
				if (keyEventArgs.KeyCode == Keys.Subtract || keyEventArgs.KeyCode == Keys.OemMinus)
				{
					if (textBox == offsetTextBox)
					{
						return base.ProcessCmdKey(ref msg, keyData);
					}
				}
				return true;
			}
		}
		else if (ActiveControl is ComboBox comboBox && comboBox != null && (comboBox == rxToneComboBox || comboBox == txToneComboBox))
		{
			string remainingText = comboBox.Text.Remove(comboBox.SelectionStart, comboBox.SelectionLength);
			if ((keyEventArgs.KeyCode >= Keys.NumPad0 && keyEventArgs.KeyCode <= Keys.NumPad9) || (keyEventArgs.KeyCode >= Keys.D0 && keyEventArgs.KeyCode <= Keys.D9))
			{
				return base.ProcessCmdKey(ref msg, keyData);
			}
			if (keyEventArgs.KeyCode == Keys.D)
			{
				// D is inserted only at the start or into empty text, and only when no D or
				// separator is present yet.
				if ((remainingText.Length == 0 || comboBox.SelectionStart == 0) && remainingText.IndexOf('D') < 0 && remainingText.IndexOf(CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator) < 0)
				{
					comboBox.SelectedText = StringDecoder.Decode(760899146);
				}
				return true;
			}
			if (keyEventArgs.KeyCode == Keys.N)
			{
				if (remainingText.Length > 2 && comboBox.SelectionStart > 1 && remainingText.IndexOf('N') < 0 && remainingText.IndexOf('I') < 0 && remainingText.IndexOf('D') == 0)
				{
					comboBox.SelectedText = StringDecoder.Decode(760899138);
				}
				return true;
			}
			if (keyEventArgs.KeyCode == Keys.I)
			{
				if (remainingText.Length > 2 && comboBox.SelectionStart > 1 && remainingText.IndexOf('N') < 0 && remainingText.IndexOf('I') < 0 && remainingText.IndexOf('D') == 0)
				{
					comboBox.SelectedText = StringDecoder.Decode(760899162);
				}
				return true;
			}
			if (keyEventArgs.KeyCode == Keys.Decimal || keyEventArgs.KeyCode == Keys.OemPeriod)
			{
				if (remainingText.Length > 0 && comboBox.SelectionStart > 0 && remainingText.IndexOf(CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator) < 0 && double.TryParse(remainingText, out var _))
				{
					comboBox.SelectedText = CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
				}
				return true;
			}
			return true;
		}
		return base.ProcessCmdKey(ref msg, keyData);
	}

	/// <summary>
	/// A click on empty table space asks the layout panel to take selection, moving it away from
	/// the last edited field.
	/// </summary>
	private void tableLayoutPanel_Click(object sender, EventArgs e)
	{
		if (sender is TableLayoutPanel panel)
		{
			panel.Select();
		}
	}

	/// <summary>
	/// Switching type updates both the panel's field and settings.SignalType, swaps the rule set,
	/// lays the panel out again and reloads the type-specific fields. Analog and composite reselect
	/// the squelch level explicitly before their load. The change notification is raised even for
	/// an index with no matching case.
	/// </summary>
	private void signalTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
	{
		SetSignalType((SignalTypes)signalTypeComboBox.SelectedIndex);
		settings.SignalType = (SignalTypes)signalTypeComboBox.SelectedIndex;
		switch (GetSignalType())
		{
		case SignalTypes.Digital:
			currentRules = digitalRules;
			UpdateLayout();
			LoadDigitalSettings();
			break;
		case SignalTypes.Analog:
			currentRules = analogRules;
			UpdateLayout();
			squelchComboBox.SelectedIndex = settings.SquelchLevel;
			LoadAnalogSettings();
			break;
		case SignalTypes.DigitalCompAnalog:
		case SignalTypes.AnalogCompDigital:
			currentRules = compositeRules;
			UpdateLayout();
			squelchComboBox.SelectedIndex = settings.SquelchLevel;
			LoadCompositeSettings();
			break;
		default:
			break;
		}
		OnSettingsChanged(this, new SettingsChangedEventArgs(settings));
	}

	/// <summary>
	/// Invokes every subscriber with this panel as sender. It does nothing when there are none.
	/// </summary>
	private void OnSettingsChanged(object sender, SettingsChangedEventArgs e)
	{
		if (settingsChanged != null)
		{
			settingsChanged(sender, e);
		}
	}

	/// <summary>
	/// Matches the load and save rule: slot option is editable only in slot mode 2, and any other
	/// mode forces it back to index 0.
	/// </summary>
	private void slotModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (slotModeComboBox.SelectedIndex == 2)
		{
			slotOptionComboBox.Enabled = true;
		}
		else
		{
			slotOptionComboBox.Enabled = false;
			slotOptionComboBox.SelectedIndex = 0;
		}
	}

	/// <summary>
	/// Checking extended restores the stored mode and limits the color code to 14. A color code of
	/// 15 is first reset to 0 with a message; otherwise lowering Maximum would silently pull 15
	/// down to 14. Unchecking resets the mode to 0 and allows 15 again.
	/// </summary>
	private void extendedCheckBox_CheckedChanged(object sender, EventArgs e)
	{
		if (extendedCheckBox.Checked)
		{
			extendedModeComboBox.Enabled = true;
			extendedModeComboBox.SelectedIndex = settings.ExtendedMode;
			if (colorCodeUpDown.Value == 15m)
			{
				MessageBox.Show(this, Strings.Get(5682));
				colorCodeUpDown.Value = 0m;
			}
			colorCodeUpDown.Maximum = 14m;
		}
		else
		{
			extendedModeComboBox.Enabled = false;
			extendedModeComboBox.SelectedIndex = 0;
			colorCodeUpDown.Maximum = 15m;
		}
	}

	/// <summary>
	/// Extended is offered when the signals data is unrestricted, or when the stored rx and tx
	/// frequencies are equal. Otherwise it is unchecked, disabled and the color code maximum goes
	/// back to 15. Setting Checked here fires extendedCheckBox_CheckedChanged when the value
	/// changes.
	/// </summary>
	private void UpdateExtended(bool applyColorCode)
	{
		if (wizardPage.Data().Signals().IsUnrestricted)
		{
			UpdateColorCodeMaximum(applyColorCode);
			extendedCheckBox.Enabled = true;
			extendedCheckBox.Checked = settings.Extended;
		}
		else if (settings.RxFrequency == settings.TxFrequency)
		{
			UpdateColorCodeMaximum(applyColorCode);
			extendedCheckBox.Enabled = true;
			extendedCheckBox.Checked = settings.Extended;
		}
		else
		{
			extendedCheckBox.Enabled = false;
			extendedCheckBox.Checked = false;
			colorCodeUpDown.Maximum = 15m;
		}
	}

	/// <summary>
	/// The maximum is 14 when settings exist and are extended, otherwise 15. applyColorCode then
	/// copies the stored color code into the control.
	/// </summary>
	private void UpdateColorCodeMaximum(bool applyColorCode)
	{
		if (settings != null && settings.Extended)
		{
			colorCodeUpDown.Maximum = 14m;
		}
		else
		{
			colorCodeUpDown.Maximum = 15m;
		}
		if (applyColorCode)
		{
			colorCodeUpDown.Value = settings.ColorCode;
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds a seven-column table whose two 50% outer columns center five auto-sized columns, with
	/// 47 rows holding each control in a fixed cell. Tone combos start list-only with a maximum
	/// length of 5 until the analog layout changes their style. The timeout runs from 15 to 495 in
	/// steps of 15, rekey goes up to 255, delay up to 6000 and color code up to 15. All event
	/// handlers are attached here.
	/// </summary>
	private void InitializeComponent()
	{
		tableLayoutPanel = new TableLayoutPanel();
		toneOptionLabel = new Label();
		commandOptionComboBox = new ComboBox();
		commandOptionLabel = new Label();
		txLevelComboBox = new ComboBox();
		txLevelLabel = new Label();
		addressLabel = new Label();
		toneOptionComboBox = new ComboBox();
		txAreaLabel = new Label();
		outputComboBox = new ComboBox();
		levelLabel = new Label();
		addressComboBox = new ComboBox();
		txToneLabel = new Label();
		txAreaComboBox = new ComboBox();
		levelComboBox = new ComboBox();
		channelEntryLabel = new Label();
		txToneComboBox = new ComboBox();
		rxAreaComboBox = new ComboBox();
		txFrequencyLabel = new Label();
		rxToneComboBox = new ComboBox();
		txFrequencyTextBox = new TextBox();
		rxFrequencyLabel = new Label();
		colorCodeLabel = new Label();
		rxFrequencyTextBox = new TextBox();
		timeSlotLabel = new Label();
		rxTitleLabel = new Label();
		txTitleLabel = new Label();
		channelEntryComboBox = new ComboBox();
		timeSlotComboBox = new ComboBox();
		channelEntryCheckBox = new CheckBox();
		colorCodeUpDown = new ExNumericUpDown();
		bandwidthLabel = new Label();
		bandwidthComboBox = new ComboBox();
		voiceOptionLabel = new Label();
		squelchLabel = new Label();
		voiceOptionComboBox = new ComboBox();
		squelchComboBox = new ComboBox();
		rxToneLabel = new Label();
		rxAreaLabel = new Label();
		offsetLabel = new Label();
		offsetTextBox = new TextBox();
		applyOffsetButton = new Button();
		txAdmitComboBox = new ComboBox();
		restrictCheckBox = new CheckBox();
		timeoutUpDown = new ExNumericUpDown();
		timeoutRekeyUpDown = new ExNumericUpDown();
		choiceComboBox = new ComboBox();
		filterComboBox = new ComboBox();
		txAdmitLabel = new Label();
		timeoutLabel = new Label();
		timeoutRekeyLabel = new Label();
		choiceLabel = new Label();
		filterLabel = new Label();
		delayUpDown = new ExNumericUpDown();
		filterCheckBox = new CheckBox();
		auxiliaryCheckBox = new CheckBox();
		talkaroundCheckBox = new CheckBox();
		rxOnlyCheckBox = new CheckBox();
		analogFlag1CheckBox = new CheckBox();
		delayCheckBox = new CheckBox();
		digitalModeLabel = new Label();
		digitalModeComboBox = new ComboBox();
		analogModeLabel = new Label();
		analogModeComboBox = new ComboBox();
		areaFlagCheckBox = new CheckBox();
		signalTypeLabel = new Label();
		signalTypeComboBox = new ComboBox();
		rxToneModeLabel = new Label();
		txToneModeLabel = new Label();
		rxToneModeComboBox = new ComboBox();
		txToneModeComboBox = new ComboBox();
		digitalFlag1CheckBox = new CheckBox();
		extendedCheckBox = new CheckBox();
		slotModeLabel = new Label();
		slotOptionLabel = new Label();
		slotAssignLabel = new Label();
		slotModeComboBox = new ComboBox();
		slotOptionComboBox = new ComboBox();
		slotAssignComboBox = new ComboBox();
		extendedModeLabel = new Label();
		extendedModeComboBox = new ComboBox();
		analogFlag2CheckBox = new CheckBox();
		outputLabel = new Label();
		digitalFlag2CheckBox = new CheckBox();
		digitalFlag3CheckBox = new CheckBox();
		digitalFlag4CheckBox = new CheckBox();
		analogTxFlagCheckBox = new CheckBox();
		digitalTxFlagCheckBox = new CheckBox();
		titleLabel = new Label();
		tableLayoutPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)colorCodeUpDown).BeginInit();
		((System.ComponentModel.ISupportInitialize)timeoutUpDown).BeginInit();
		((System.ComponentModel.ISupportInitialize)timeoutRekeyUpDown).BeginInit();
		((System.ComponentModel.ISupportInitialize)delayUpDown).BeginInit();
		SuspendLayout();
		tableLayoutPanel.AutoScroll = true;
		tableLayoutPanel.AutoSize = true;
		tableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		tableLayoutPanel.ColumnCount = 7;
		tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
		tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
		tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
		tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
		tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
		tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
		tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
		tableLayoutPanel.Controls.Add(toneOptionLabel, 1, 36);
		tableLayoutPanel.Controls.Add(commandOptionComboBox, 5, 35);
		tableLayoutPanel.Controls.Add(commandOptionLabel, 3, 35);
		tableLayoutPanel.Controls.Add(txLevelComboBox, 5, 34);
		tableLayoutPanel.Controls.Add(txLevelLabel, 3, 34);
		tableLayoutPanel.Controls.Add(addressLabel, 1, 35);
		tableLayoutPanel.Controls.Add(toneOptionComboBox, 2, 36);
		tableLayoutPanel.Controls.Add(txAreaLabel, 3, 31);
		tableLayoutPanel.Controls.Add(outputComboBox, 5, 36);
		tableLayoutPanel.Controls.Add(levelLabel, 1, 34);
		tableLayoutPanel.Controls.Add(addressComboBox, 2, 35);
		tableLayoutPanel.Controls.Add(txToneLabel, 4, 29);
		tableLayoutPanel.Controls.Add(txAreaComboBox, 5, 31);
		tableLayoutPanel.Controls.Add(levelComboBox, 2, 34);
		tableLayoutPanel.Controls.Add(channelEntryLabel, 2, 3);
		tableLayoutPanel.Controls.Add(txToneComboBox, 5, 29);
		tableLayoutPanel.Controls.Add(rxAreaComboBox, 2, 31);
		tableLayoutPanel.Controls.Add(txFrequencyLabel, 4, 28);
		tableLayoutPanel.Controls.Add(rxToneComboBox, 2, 29);
		tableLayoutPanel.Controls.Add(txFrequencyTextBox, 5, 28);
		tableLayoutPanel.Controls.Add(rxFrequencyLabel, 1, 28);
		tableLayoutPanel.Controls.Add(colorCodeLabel, 2, 5);
		tableLayoutPanel.Controls.Add(rxFrequencyTextBox, 2, 28);
		tableLayoutPanel.Controls.Add(timeSlotLabel, 2, 6);
		tableLayoutPanel.Controls.Add(rxTitleLabel, 1, 27);
		tableLayoutPanel.Controls.Add(txTitleLabel, 4, 27);
		tableLayoutPanel.Controls.Add(channelEntryComboBox, 4, 3);
		tableLayoutPanel.Controls.Add(timeSlotComboBox, 4, 6);
		tableLayoutPanel.Controls.Add(channelEntryCheckBox, 2, 4);
		tableLayoutPanel.Controls.Add(colorCodeUpDown, 4, 5);
		tableLayoutPanel.Controls.Add(bandwidthLabel, 2, 2);
		tableLayoutPanel.Controls.Add(bandwidthComboBox, 4, 2);
		tableLayoutPanel.Controls.Add(voiceOptionLabel, 2, 8);
		tableLayoutPanel.Controls.Add(squelchLabel, 2, 7);
		tableLayoutPanel.Controls.Add(voiceOptionComboBox, 4, 8);
		tableLayoutPanel.Controls.Add(squelchComboBox, 4, 7);
		tableLayoutPanel.Controls.Add(rxToneLabel, 1, 29);
		tableLayoutPanel.Controls.Add(rxAreaLabel, 1, 31);
		tableLayoutPanel.Controls.Add(offsetLabel, 3, 27);
		tableLayoutPanel.Controls.Add(offsetTextBox, 3, 28);
		tableLayoutPanel.Controls.Add(applyOffsetButton, 3, 29);
		tableLayoutPanel.Controls.Add(txAdmitComboBox, 5, 37);
		tableLayoutPanel.Controls.Add(restrictCheckBox, 2, 13);
		tableLayoutPanel.Controls.Add(timeoutUpDown, 5, 38);
		tableLayoutPanel.Controls.Add(timeoutRekeyUpDown, 5, 39);
		tableLayoutPanel.Controls.Add(choiceComboBox, 5, 40);
		tableLayoutPanel.Controls.Add(filterComboBox, 5, 41);
		tableLayoutPanel.Controls.Add(txAdmitLabel, 3, 37);
		tableLayoutPanel.Controls.Add(timeoutLabel, 3, 38);
		tableLayoutPanel.Controls.Add(timeoutRekeyLabel, 3, 39);
		tableLayoutPanel.Controls.Add(choiceLabel, 3, 40);
		tableLayoutPanel.Controls.Add(filterLabel, 3, 41);
		tableLayoutPanel.Controls.Add(delayUpDown, 4, 9);
		tableLayoutPanel.Controls.Add(filterCheckBox, 2, 11);
		tableLayoutPanel.Controls.Add(auxiliaryCheckBox, 2, 12);
		tableLayoutPanel.Controls.Add(talkaroundCheckBox, 2, 14);
		tableLayoutPanel.Controls.Add(rxOnlyCheckBox, 2, 16);
		tableLayoutPanel.Controls.Add(analogFlag1CheckBox, 2, 10);
		tableLayoutPanel.Controls.Add(delayCheckBox, 2, 9);
		tableLayoutPanel.Controls.Add(digitalModeLabel, 2, 17);
		tableLayoutPanel.Controls.Add(digitalModeComboBox, 4, 17);
		tableLayoutPanel.Controls.Add(analogModeLabel, 3, 42);
		tableLayoutPanel.Controls.Add(analogModeComboBox, 5, 42);
		tableLayoutPanel.Controls.Add(areaFlagCheckBox, 1, 41);
		tableLayoutPanel.Controls.Add(signalTypeLabel, 2, 1);
		tableLayoutPanel.Controls.Add(signalTypeComboBox, 4, 1);
		tableLayoutPanel.Controls.Add(rxToneModeLabel, 1, 30);
		tableLayoutPanel.Controls.Add(txToneModeLabel, 3, 30);
		tableLayoutPanel.Controls.Add(rxToneModeComboBox, 2, 30);
		tableLayoutPanel.Controls.Add(txToneModeComboBox, 5, 30);
		tableLayoutPanel.Controls.Add(digitalFlag1CheckBox, 2, 19);
		tableLayoutPanel.Controls.Add(extendedCheckBox, 2, 20);
		tableLayoutPanel.Controls.Add(slotModeLabel, 2, 22);
		tableLayoutPanel.Controls.Add(slotOptionLabel, 2, 23);
		tableLayoutPanel.Controls.Add(slotAssignLabel, 2, 24);
		tableLayoutPanel.Controls.Add(slotModeComboBox, 4, 22);
		tableLayoutPanel.Controls.Add(slotOptionComboBox, 4, 23);
		tableLayoutPanel.Controls.Add(slotAssignComboBox, 4, 24);
		tableLayoutPanel.Controls.Add(extendedModeLabel, 2, 21);
		tableLayoutPanel.Controls.Add(extendedModeComboBox, 4, 21);
		tableLayoutPanel.Controls.Add(analogFlag2CheckBox, 2, 18);
		tableLayoutPanel.Controls.Add(outputLabel, 4, 36);
		tableLayoutPanel.Controls.Add(digitalFlag2CheckBox, 1, 38);
		tableLayoutPanel.Controls.Add(digitalFlag3CheckBox, 1, 39);
		tableLayoutPanel.Controls.Add(digitalFlag4CheckBox, 1, 40);
		tableLayoutPanel.Controls.Add(analogTxFlagCheckBox, 3, 43);
		tableLayoutPanel.Controls.Add(digitalTxFlagCheckBox, 3, 44);
		tableLayoutPanel.Dock = DockStyle.Fill;
		tableLayoutPanel.Location = new System.Drawing.Point(0, 21);
		tableLayoutPanel.Name = StringDecoder.Decode(760898211);
		tableLayoutPanel.RowCount = 47;
		tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 8f));
		tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 8f));
		tableLayoutPanel.Size = new System.Drawing.Size(733, 1002);
		tableLayoutPanel.TabIndex = 0;
		tableLayoutPanel.Click += new EventHandler(tableLayoutPanel_Click);
		toneOptionLabel.Anchor = AnchorStyles.Right;
		toneOptionLabel.AutoSize = true;
		toneOptionLabel.Location = new System.Drawing.Point(57, 765);
		toneOptionLabel.Name = StringDecoder.Decode(760904063);
		toneOptionLabel.Size = new System.Drawing.Size(53, 12);
		toneOptionLabel.TabIndex = 73;
		toneOptionLabel.Text = StringDecoder.Decode(760904012);
		commandOptionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		commandOptionComboBox.FormattingEnabled = true;
		commandOptionComboBox.Location = new System.Drawing.Point(527, 735);
		commandOptionComboBox.Name = StringDecoder.Decode(760904029);
		commandOptionComboBox.Size = new System.Drawing.Size(150, 20);
		commandOptionComboBox.TabIndex = 1;
		commandOptionLabel.Anchor = AnchorStyles.Right;
		commandOptionLabel.AutoSize = true;
		tableLayoutPanel.SetColumnSpan(commandOptionLabel, 2);
		commandOptionLabel.Location = new System.Drawing.Point(444, 739);
		commandOptionLabel.Name = StringDecoder.Decode(760903973);
		commandOptionLabel.Size = new System.Drawing.Size(77, 12);
		commandOptionLabel.TabIndex = 21;
		commandOptionLabel.Text = StringDecoder.Decode(760903949);
		txLevelComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		txLevelComboBox.FormattingEnabled = true;
		txLevelComboBox.Location = new System.Drawing.Point(527, 709);
		txLevelComboBox.Name = StringDecoder.Decode(760903962);
		txLevelComboBox.Size = new System.Drawing.Size(100, 20);
		txLevelComboBox.TabIndex = 0;
		txLevelLabel.Anchor = AnchorStyles.Right;
		txLevelLabel.AutoSize = true;
		tableLayoutPanel.SetColumnSpan(txLevelLabel, 2);
		txLevelLabel.Location = new System.Drawing.Point(438, 713);
		txLevelLabel.Name = StringDecoder.Decode(760903906);
		txLevelLabel.Size = new System.Drawing.Size(83, 12);
		txLevelLabel.TabIndex = 20;
		txLevelLabel.Text = StringDecoder.Decode(760903882);
		addressLabel.Anchor = AnchorStyles.Right;
		addressLabel.AutoSize = true;
		addressLabel.Location = new System.Drawing.Point(45, 739);
		addressLabel.Name = StringDecoder.Decode(760903889);
		addressLabel.Size = new System.Drawing.Size(65, 12);
		addressLabel.TabIndex = 16;
		addressLabel.Text = StringDecoder.Decode(760903868);
		tableLayoutPanel.SetColumnSpan(toneOptionComboBox, 2);
		toneOptionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		toneOptionComboBox.FormattingEnabled = true;
		toneOptionComboBox.Location = new System.Drawing.Point(116, 761);
		toneOptionComboBox.Name = StringDecoder.Decode(760903819);
		toneOptionComboBox.Size = new System.Drawing.Size(200, 20);
		toneOptionComboBox.TabIndex = 2;
		txAreaLabel.Anchor = AnchorStyles.Right;
		txAreaLabel.AutoSize = true;
		tableLayoutPanel.SetColumnSpan(txAreaLabel, 2);
		txAreaLabel.Location = new System.Drawing.Point(468, 687);
		txAreaLabel.Name = StringDecoder.Decode(760903832);
		txAreaLabel.Size = new System.Drawing.Size(53, 12);
		txAreaLabel.TabIndex = 76;
		txAreaLabel.Text = StringDecoder.Decode(760903805);
		outputComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		outputComboBox.FormattingEnabled = true;
		outputComboBox.Location = new System.Drawing.Point(527, 761);
		outputComboBox.Name = StringDecoder.Decode(760903758);
		outputComboBox.Size = new System.Drawing.Size(150, 20);
		outputComboBox.TabIndex = 2;
		levelLabel.Anchor = AnchorStyles.Right;
		levelLabel.AutoSize = true;
		levelLabel.Location = new System.Drawing.Point(57, 713);
		levelLabel.Name = StringDecoder.Decode(760903766);
		levelLabel.Size = new System.Drawing.Size(53, 12);
		levelLabel.TabIndex = 15;
		levelLabel.Text = StringDecoder.Decode(760903742);
		addressComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		addressComboBox.FormattingEnabled = true;
		addressComboBox.Location = new System.Drawing.Point(116, 735);
		addressComboBox.Name = StringDecoder.Decode(760903695);
		addressComboBox.Size = new System.Drawing.Size(186, 20);
		addressComboBox.TabIndex = 1;
		txToneLabel.Anchor = AnchorStyles.Right;
		txToneLabel.AutoSize = true;
		txToneLabel.Location = new System.Drawing.Point(492, 634);
		txToneLabel.Name = StringDecoder.Decode(760903706);
		txToneLabel.Size = new System.Drawing.Size(29, 12);
		txToneLabel.TabIndex = 72;
		txToneLabel.Text = StringDecoder.Decode(760904682);
		txAreaComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		txAreaComboBox.FormattingEnabled = true;
		txAreaComboBox.Location = new System.Drawing.Point(527, 683);
		txAreaComboBox.Name = StringDecoder.Decode(760904703);
		txAreaComboBox.Size = new System.Drawing.Size(150, 20);
		txAreaComboBox.TabIndex = 6;
		levelComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		levelComboBox.FormattingEnabled = true;
		levelComboBox.Location = new System.Drawing.Point(116, 709);
		levelComboBox.Name = StringDecoder.Decode(760904644);
		levelComboBox.Size = new System.Drawing.Size(186, 20);
		levelComboBox.TabIndex = 0;
		channelEntryLabel.Anchor = AnchorStyles.Right;
		channelEntryLabel.AutoSize = true;
		tableLayoutPanel.SetColumnSpan(channelEntryLabel, 2);
		channelEntryLabel.Location = new System.Drawing.Point(355, 79);
		channelEntryLabel.Name = StringDecoder.Decode(760904620);
		channelEntryLabel.Size = new System.Drawing.Size(53, 12);
		channelEntryLabel.TabIndex = 0;
		channelEntryLabel.Text = StringDecoder.Decode(760904634);
		txToneComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		txToneComboBox.Location = new System.Drawing.Point(527, 629);
		txToneComboBox.MaxLength = 5;
		txToneComboBox.Name = StringDecoder.Decode(760904587);
		txToneComboBox.Size = new System.Drawing.Size(100, 20);
		txToneComboBox.TabIndex = 1;
		txToneComboBox.SelectedIndexChanged += new EventHandler(txToneComboBox_TextChanged);
		txToneComboBox.TextChanged += new EventHandler(txToneComboBox_TextChanged);
		txToneComboBox.Validating += new CancelEventHandler(toneComboBox_Validating);
		rxAreaComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		rxAreaComboBox.FormattingEnabled = true;
		rxAreaComboBox.Location = new System.Drawing.Point(116, 683);
		rxAreaComboBox.Name = StringDecoder.Decode(760904603);
		rxAreaComboBox.Size = new System.Drawing.Size(186, 20);
		rxAreaComboBox.TabIndex = 6;
		rxAreaComboBox.SelectedValueChanged += new EventHandler(rxAreaComboBox_SelectedValueChanged);
		txFrequencyLabel.Anchor = AnchorStyles.Right;
		txFrequencyLabel.AutoSize = true;
		txFrequencyLabel.Font = new System.Drawing.Font(StringDecoder.Decode(760898135), 10.5f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
		txFrequencyLabel.Location = new System.Drawing.Point(414, 605);
		txFrequencyLabel.Name = StringDecoder.Decode(760904544);
		txFrequencyLabel.Size = new System.Drawing.Size(107, 14);
		txFrequencyLabel.TabIndex = 12;
		txFrequencyLabel.Text = StringDecoder.Decode(760904523);
		rxToneComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		rxToneComboBox.Location = new System.Drawing.Point(116, 629);
		rxToneComboBox.MaxLength = 5;
		rxToneComboBox.Name = StringDecoder.Decode(760904530);
		rxToneComboBox.Size = new System.Drawing.Size(100, 20);
		rxToneComboBox.TabIndex = 1;
		rxToneComboBox.SelectedIndexChanged += new EventHandler(rxToneComboBox_TextChanged);
		rxToneComboBox.TextChanged += new EventHandler(rxToneComboBox_TextChanged);
		rxToneComboBox.Validating += new CancelEventHandler(toneComboBox_Validating);
		txFrequencyTextBox.Anchor = AnchorStyles.Left;
		txFrequencyTextBox.ImeMode = ImeMode.Disable;
		txFrequencyTextBox.Location = new System.Drawing.Point(527, 602);
		txFrequencyTextBox.MaxLength = 10;
		txFrequencyTextBox.Name = StringDecoder.Decode(760904482);
		txFrequencyTextBox.ShortcutsEnabled = false;
		txFrequencyTextBox.Size = new System.Drawing.Size(100, 21);
		txFrequencyTextBox.TabIndex = 0;
		txFrequencyTextBox.Validating += new CancelEventHandler(frequencyTextBox_Validating);
		rxFrequencyLabel.Anchor = AnchorStyles.Right;
		rxFrequencyLabel.AutoSize = true;
		rxFrequencyLabel.Font = new System.Drawing.Font(StringDecoder.Decode(760898135), 10.5f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
		rxFrequencyLabel.Location = new System.Drawing.Point(3, 605);
		rxFrequencyLabel.Name = StringDecoder.Decode(760904461);
		rxFrequencyLabel.Size = new System.Drawing.Size(107, 14);
		rxFrequencyLabel.TabIndex = 11;
		rxFrequencyLabel.Text = StringDecoder.Decode(760904472);
		colorCodeLabel.Anchor = AnchorStyles.Right;
		colorCodeLabel.AutoSize = true;
		tableLayoutPanel.SetColumnSpan(colorCodeLabel, 2);
		colorCodeLabel.Location = new System.Drawing.Point(367, 127);
		colorCodeLabel.Name = StringDecoder.Decode(760904447);
		colorCodeLabel.Size = new System.Drawing.Size(41, 12);
		colorCodeLabel.TabIndex = 2;
		colorCodeLabel.Text = StringDecoder.Decode(760904396);
		rxFrequencyTextBox.Anchor = AnchorStyles.Left;
		rxFrequencyTextBox.ImeMode = ImeMode.Disable;
		rxFrequencyTextBox.Location = new System.Drawing.Point(116, 602);
		rxFrequencyTextBox.MaxLength = 10;
		rxFrequencyTextBox.Name = StringDecoder.Decode(760904415);
		rxFrequencyTextBox.ShortcutsEnabled = false;
		rxFrequencyTextBox.Size = new System.Drawing.Size(100, 21);
		rxFrequencyTextBox.TabIndex = 0;
		rxFrequencyTextBox.Validating += new CancelEventHandler(frequencyTextBox_Validating);
		timeSlotLabel.Anchor = AnchorStyles.Right;
		timeSlotLabel.AutoSize = true;
		tableLayoutPanel.SetColumnSpan(timeSlotLabel, 2);
		timeSlotLabel.Location = new System.Drawing.Point(343, 154);
		timeSlotLabel.Name = StringDecoder.Decode(760904362);
		timeSlotLabel.Size = new System.Drawing.Size(65, 12);
		timeSlotLabel.TabIndex = 3;
		timeSlotLabel.Text = StringDecoder.Decode(760904372);
		rxTitleLabel.AutoSize = true;
		rxTitleLabel.BackColor = System.Drawing.Color.Silver;
		tableLayoutPanel.SetColumnSpan(rxTitleLabel, 2);
		rxTitleLabel.Dock = DockStyle.Fill;
		rxTitleLabel.Font = new System.Drawing.Font(StringDecoder.Decode(760898135), 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
		rxTitleLabel.Location = new System.Drawing.Point(3, 580);
		rxTitleLabel.Name = StringDecoder.Decode(760904323);
		rxTitleLabel.Size = new System.Drawing.Size(299, 19);
		rxTitleLabel.TabIndex = 6;
		rxTitleLabel.Text = StringDecoder.Decode(760904338);
		rxTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		txTitleLabel.AutoSize = true;
		txTitleLabel.BackColor = System.Drawing.Color.Silver;
		tableLayoutPanel.SetColumnSpan(txTitleLabel, 2);
		txTitleLabel.Dock = DockStyle.Fill;
		txTitleLabel.Font = new System.Drawing.Font(StringDecoder.Decode(760898135), 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
		txTitleLabel.Location = new System.Drawing.Point(414, 580);
		txTitleLabel.Name = StringDecoder.Decode(760904295);
		txTitleLabel.Size = new System.Drawing.Size(316, 19);
		txTitleLabel.TabIndex = 7;
		txTitleLabel.Text = StringDecoder.Decode(760904310);
		txTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		tableLayoutPanel.SetColumnSpan(channelEntryComboBox, 2);
		channelEntryComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		channelEntryComboBox.FormattingEnabled = true;
		channelEntryComboBox.Location = new System.Drawing.Point(414, 75);
		channelEntryComboBox.Name = StringDecoder.Decode(760904267);
		channelEntryComboBox.Size = new System.Drawing.Size(266, 20);
		channelEntryComboBox.TabIndex = 1;
		channelEntryComboBox.SelectedValueChanged += new EventHandler(channelEntryComboBox_SelectedValueChanged);
		tableLayoutPanel.SetColumnSpan(timeSlotComboBox, 2);
		timeSlotComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		timeSlotComboBox.FormattingEnabled = true;
		timeSlotComboBox.Items.AddRange(new object[2]
		{
			StringDecoder.Decode(760904103),
			StringDecoder.Decode(760904127)
		});
		timeSlotComboBox.Location = new System.Drawing.Point(414, 150);
		timeSlotComboBox.Name = StringDecoder.Decode(760904281);
		timeSlotComboBox.Size = new System.Drawing.Size(266, 20);
		timeSlotComboBox.TabIndex = 4;
		channelEntryCheckBox.Anchor = AnchorStyles.Right;
		channelEntryCheckBox.AutoSize = true;
		channelEntryCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
		tableLayoutPanel.SetColumnSpan(channelEntryCheckBox, 2);
		channelEntryCheckBox.Location = new System.Drawing.Point(336, 101);
		channelEntryCheckBox.Name = StringDecoder.Decode(760904227);
		channelEntryCheckBox.Size = new System.Drawing.Size(72, 16);
		channelEntryCheckBox.TabIndex = 2;
		channelEntryCheckBox.Text = StringDecoder.Decode(760904241);
		channelEntryCheckBox.UseVisualStyleBackColor = true;
		colorCodeUpDown.Arithmetic = false;
		tableLayoutPanel.SetColumnSpan(colorCodeUpDown, 2);
		colorCodeUpDown.Location = new System.Drawing.Point(414, 123);
		colorCodeUpDown.Maximum = new decimal(new int[4]
		{
			15,
			0,
			0,
			0
		});
		colorCodeUpDown.MaximumText = null;
		colorCodeUpDown.MinimumText = null;
		colorCodeUpDown.Name = StringDecoder.Decode(760904194);
		colorCodeUpDown.Size = new System.Drawing.Size(100, 21);
		colorCodeUpDown.TabIndex = 3;
		bandwidthLabel.Anchor = AnchorStyles.Right;
		bandwidthLabel.AutoSize = true;
		tableLayoutPanel.SetColumnSpan(bandwidthLabel, 2);
		bandwidthLabel.Location = new System.Drawing.Point(379, 53);
		bandwidthLabel.Name = StringDecoder.Decode(760903151);
		bandwidthLabel.Size = new System.Drawing.Size(29, 12);
		bandwidthLabel.TabIndex = 58;
		bandwidthLabel.Text = StringDecoder.Decode(760903164);
		tableLayoutPanel.SetColumnSpan(bandwidthComboBox, 2);
		bandwidthComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		bandwidthComboBox.FormattingEnabled = true;
		bandwidthComboBox.Location = new System.Drawing.Point(414, 49);
		bandwidthComboBox.Name = StringDecoder.Decode(760903153);
		bandwidthComboBox.Size = new System.Drawing.Size(266, 20);
		bandwidthComboBox.TabIndex = 0;
		voiceOptionLabel.Anchor = AnchorStyles.Right;
		voiceOptionLabel.AutoSize = true;
		tableLayoutPanel.SetColumnSpan(voiceOptionLabel, 2);
		voiceOptionLabel.Location = new System.Drawing.Point(379, 206);
		voiceOptionLabel.Name = StringDecoder.Decode(760903134);
		voiceOptionLabel.Size = new System.Drawing.Size(29, 12);
		voiceOptionLabel.TabIndex = 67;
		voiceOptionLabel.Text = StringDecoder.Decode(760903080);
		squelchLabel.Anchor = AnchorStyles.Right;
		squelchLabel.AutoSize = true;
		tableLayoutPanel.SetColumnSpan(squelchLabel, 2);
		squelchLabel.Location = new System.Drawing.Point(379, 180);
		squelchLabel.Name = StringDecoder.Decode(760903101);
		squelchLabel.Size = new System.Drawing.Size(29, 12);
		squelchLabel.TabIndex = 68;
		squelchLabel.Text = StringDecoder.Decode(760903052);
		tableLayoutPanel.SetColumnSpan(voiceOptionComboBox, 2);
		voiceOptionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		voiceOptionComboBox.FormattingEnabled = true;
		voiceOptionComboBox.Location = new System.Drawing.Point(414, 202);
		voiceOptionComboBox.Name = StringDecoder.Decode(760903041);
		voiceOptionComboBox.Size = new System.Drawing.Size(266, 20);
		voiceOptionComboBox.TabIndex = 6;
		tableLayoutPanel.SetColumnSpan(squelchComboBox, 2);
		squelchComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		squelchComboBox.FormattingEnabled = true;
		squelchComboBox.Location = new System.Drawing.Point(414, 176);
		squelchComboBox.Name = StringDecoder.Decode(760903019);
		squelchComboBox.Size = new System.Drawing.Size(266, 20);
		squelchComboBox.TabIndex = 5;
		rxToneLabel.Anchor = AnchorStyles.Right;
		rxToneLabel.AutoSize = true;
		rxToneLabel.Location = new System.Drawing.Point(81, 634);
		rxToneLabel.Name = StringDecoder.Decode(760903034);
		rxToneLabel.Size = new System.Drawing.Size(29, 12);
		rxToneLabel.TabIndex = 72;
		rxToneLabel.Text = StringDecoder.Decode(760902986);
		rxAreaLabel.Anchor = AnchorStyles.Right;
		rxAreaLabel.AutoSize = true;
		rxAreaLabel.Location = new System.Drawing.Point(57, 687);
		rxAreaLabel.Name = StringDecoder.Decode(760903007);
		rxAreaLabel.Size = new System.Drawing.Size(53, 12);
		rxAreaLabel.TabIndex = 76;
		rxAreaLabel.Text = StringDecoder.Decode(760903805);
		offsetLabel.Anchor = AnchorStyles.Bottom;
		offsetLabel.AutoSize = true;
		offsetLabel.Location = new System.Drawing.Point(328, 587);
		offsetLabel.Name = StringDecoder.Decode(760902948);
		offsetLabel.Size = new System.Drawing.Size(59, 12);
		offsetLabel.TabIndex = 45;
		offsetLabel.Text = StringDecoder.Decode(760902964);
		offsetTextBox.Anchor = AnchorStyles.Top;
		offsetTextBox.ImeMode = ImeMode.Disable;
		offsetTextBox.Location = new System.Drawing.Point(308, 602);
		offsetTextBox.MaxLength = 10;
		offsetTextBox.Name = StringDecoder.Decode(760902943);
		offsetTextBox.ShortcutsEnabled = false;
		offsetTextBox.Size = new System.Drawing.Size(100, 21);
		offsetTextBox.TabIndex = 15;
		offsetTextBox.Validating += new CancelEventHandler(offsetTextBox_Validating);
		applyOffsetButton.Anchor = AnchorStyles.Top;
		applyOffsetButton.AutoSize = true;
		applyOffsetButton.Location = new System.Drawing.Point(320, 629);
		applyOffsetButton.Name = StringDecoder.Decode(760902895);
		applyOffsetButton.Size = new System.Drawing.Size(75, 22);
		applyOffsetButton.TabIndex = 16;
		applyOffsetButton.Text = StringDecoder.Decode(760902910);
		applyOffsetButton.UseVisualStyleBackColor = true;
		applyOffsetButton.Click += new EventHandler(applyOffsetButton_Click);
		txAdmitComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		txAdmitComboBox.FormattingEnabled = true;
		txAdmitComboBox.Location = new System.Drawing.Point(527, 787);
		txAdmitComboBox.Name = StringDecoder.Decode(760902853);
		txAdmitComboBox.Size = new System.Drawing.Size(150, 20);
		txAdmitComboBox.TabIndex = 5;
		restrictCheckBox.Anchor = AnchorStyles.Right;
		restrictCheckBox.AutoSize = true;
		restrictCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
		tableLayoutPanel.SetColumnSpan(restrictCheckBox, 2);
		restrictCheckBox.Location = new System.Drawing.Point(336, 321);
		restrictCheckBox.Name = StringDecoder.Decode(760902867);
		restrictCheckBox.Size = new System.Drawing.Size(72, 16);
		restrictCheckBox.TabIndex = 14;
		restrictCheckBox.Text = StringDecoder.Decode(760902845);
		restrictCheckBox.UseVisualStyleBackColor = true;
		restrictCheckBox.CheckedChanged += new EventHandler(restrictCheckBox_CheckedChanged);
		timeoutUpDown.Arithmetic = true;
		timeoutUpDown.Increment = new decimal(new int[4]
		{
			15,
			0,
			0,
			0
		});
		timeoutUpDown.Location = new System.Drawing.Point(527, 813);
		timeoutUpDown.Maximum = new decimal(new int[4]
		{
			495,
			0,
			0,
			0
		});
		timeoutUpDown.MaximumText = null;
		timeoutUpDown.Minimum = new decimal(new int[4]
		{
			15,
			0,
			0,
			0
		});
		timeoutUpDown.MinimumText = null;
		timeoutUpDown.Name = StringDecoder.Decode(760902798);
		timeoutUpDown.Size = new System.Drawing.Size(100, 21);
		timeoutUpDown.TabIndex = 6;
		timeoutUpDown.Value = new decimal(new int[4]
		{
			15,
			0,
			0,
			0
		});
		timeoutUpDown.ValueChanged += new EventHandler(timeoutUpDown_ValueChanged);
		timeoutRekeyUpDown.Arithmetic = false;
		timeoutRekeyUpDown.Location = new System.Drawing.Point(527, 840);
		timeoutRekeyUpDown.Maximum = new decimal(new int[4]
		{
			255,
			0,
			0,
			0
		});
		timeoutRekeyUpDown.MaximumText = null;
		timeoutRekeyUpDown.MinimumText = null;
		timeoutRekeyUpDown.Name = StringDecoder.Decode(760902785);
		timeoutRekeyUpDown.Size = new System.Drawing.Size(100, 21);
		timeoutRekeyUpDown.TabIndex = 7;
		choiceComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		choiceComboBox.FormattingEnabled = true;
		choiceComboBox.Location = new System.Drawing.Point(527, 867);
		choiceComboBox.Name = StringDecoder.Decode(760902762);
		choiceComboBox.Size = new System.Drawing.Size(203, 20);
		choiceComboBox.TabIndex = 8;
		filterComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		filterComboBox.FormattingEnabled = true;
		filterComboBox.Location = new System.Drawing.Point(527, 893);
		filterComboBox.Name = StringDecoder.Decode(760902771);
		filterComboBox.Size = new System.Drawing.Size(203, 20);
		filterComboBox.TabIndex = 9;
		txAdmitLabel.Anchor = AnchorStyles.Right;
		txAdmitLabel.AutoSize = true;
		tableLayoutPanel.SetColumnSpan(txAdmitLabel, 2);
		txAdmitLabel.Location = new System.Drawing.Point(468, 791);
		txAdmitLabel.Name = StringDecoder.Decode(760902720);
		txAdmitLabel.Size = new System.Drawing.Size(53, 12);
		txAdmitLabel.TabIndex = 23;
		txAdmitLabel.Text = StringDecoder.Decode(760902702);
		timeoutLabel.Anchor = AnchorStyles.Right;
		timeoutLabel.AutoSize = true;
		tableLayoutPanel.SetColumnSpan(timeoutLabel, 2);
		timeoutLabel.Location = new System.Drawing.Point(432, 817);
		timeoutLabel.Name = StringDecoder.Decode(760902719);
		timeoutLabel.Size = new System.Drawing.Size(89, 12);
		timeoutLabel.TabIndex = 24;
		timeoutLabel.Text = StringDecoder.Decode(760902706);
		timeoutRekeyLabel.Anchor = AnchorStyles.Right;
		timeoutRekeyLabel.AutoSize = true;
		tableLayoutPanel.SetColumnSpan(timeoutRekeyLabel, 2);
		timeoutRekeyLabel.Location = new System.Drawing.Point(396, 844);
		timeoutRekeyLabel.Name = StringDecoder.Decode(760902683);
		timeoutRekeyLabel.Size = new System.Drawing.Size(125, 12);
		timeoutRekeyLabel.TabIndex = 25;
		timeoutRekeyLabel.Text = StringDecoder.Decode(760903652);
		choiceLabel.Anchor = AnchorStyles.Right;
		choiceLabel.AutoSize = true;
		tableLayoutPanel.SetColumnSpan(choiceLabel, 2);
		choiceLabel.Location = new System.Drawing.Point(468, 871);
		choiceLabel.Name = StringDecoder.Decode(760903619);
		choiceLabel.Size = new System.Drawing.Size(53, 12);
		choiceLabel.TabIndex = 26;
		choiceLabel.Text = StringDecoder.Decode(760903596);
		filterLabel.Anchor = AnchorStyles.Right;
		filterLabel.AutoSize = true;
		tableLayoutPanel.SetColumnSpan(filterLabel, 2);
		filterLabel.Location = new System.Drawing.Point(468, 897);
		filterLabel.Name = StringDecoder.Decode(760903613);
		filterLabel.Size = new System.Drawing.Size(53, 12);
		filterLabel.TabIndex = 79;
		filterLabel.Text = StringDecoder.Decode(760903562);
		delayUpDown.Arithmetic = true;
		tableLayoutPanel.SetColumnSpan(delayUpDown, 2);
		delayUpDown.Location = new System.Drawing.Point(414, 228);
		delayUpDown.Maximum = new decimal(new int[4]
		{
			6000,
			0,
			0,
			0
		});
		delayUpDown.MaximumText = null;
		delayUpDown.MinimumText = null;
		delayUpDown.Name = StringDecoder.Decode(760903575);
		delayUpDown.Size = new System.Drawing.Size(100, 21);
		delayUpDown.TabIndex = 3;
		filterCheckBox.Anchor = AnchorStyles.Right;
		filterCheckBox.AutoSize = true;
		filterCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
		tableLayoutPanel.SetColumnSpan(filterCheckBox, 2);
		filterCheckBox.Location = new System.Drawing.Point(366, 277);
		filterCheckBox.Name = StringDecoder.Decode(760903524);
		filterCheckBox.Size = new System.Drawing.Size(42, 16);
		filterCheckBox.TabIndex = 7;
		filterCheckBox.Text = StringDecoder.Decode(760903543);
		filterCheckBox.UseVisualStyleBackColor = true;
		filterCheckBox.CheckedChanged += new EventHandler(filterCheckBox_CheckedChanged);
		auxiliaryCheckBox.Anchor = AnchorStyles.Right;
		auxiliaryCheckBox.AutoSize = true;
		auxiliaryCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
		tableLayoutPanel.SetColumnSpan(auxiliaryCheckBox, 2);
		auxiliaryCheckBox.Location = new System.Drawing.Point(348, 299);
		auxiliaryCheckBox.Name = StringDecoder.Decode(760903501);
		auxiliaryCheckBox.Size = new System.Drawing.Size(60, 16);
		auxiliaryCheckBox.TabIndex = 8;
		auxiliaryCheckBox.Text = StringDecoder.Decode(760903514);
		auxiliaryCheckBox.UseVisualStyleBackColor = true;
		talkaroundCheckBox.Anchor = AnchorStyles.Right;
		talkaroundCheckBox.AutoSize = true;
		talkaroundCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
		tableLayoutPanel.SetColumnSpan(talkaroundCheckBox, 2);
		talkaroundCheckBox.Location = new System.Drawing.Point(336, 343);
		talkaroundCheckBox.Name = StringDecoder.Decode(760903469);
		talkaroundCheckBox.Size = new System.Drawing.Size(72, 16);
		talkaroundCheckBox.TabIndex = 9;
		talkaroundCheckBox.Text = StringDecoder.Decode(760903476);
		talkaroundCheckBox.UseVisualStyleBackColor = true;
		rxOnlyCheckBox.Anchor = AnchorStyles.Right;
		rxOnlyCheckBox.AutoSize = true;
		rxOnlyCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
		tableLayoutPanel.SetColumnSpan(rxOnlyCheckBox, 2);
		rxOnlyCheckBox.Location = new System.Drawing.Point(348, 365);
		rxOnlyCheckBox.Name = StringDecoder.Decode(760903429);
		rxOnlyCheckBox.Size = new System.Drawing.Size(60, 16);
		rxOnlyCheckBox.TabIndex = 10;
		rxOnlyCheckBox.Text = StringDecoder.Decode(760903440);
		rxOnlyCheckBox.UseVisualStyleBackColor = true;
		rxOnlyCheckBox.CheckedChanged += new EventHandler(rxOnlyCheckBox_CheckedChanged);
		analogFlag1CheckBox.Anchor = AnchorStyles.Right;
		analogFlag1CheckBox.AutoSize = true;
		analogFlag1CheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
		tableLayoutPanel.SetColumnSpan(analogFlag1CheckBox, 2);
		analogFlag1CheckBox.Location = new System.Drawing.Point(360, 255);
		analogFlag1CheckBox.Name = StringDecoder.Decode(760903395);
		analogFlag1CheckBox.Size = new System.Drawing.Size(48, 16);
		analogFlag1CheckBox.TabIndex = 2;
		analogFlag1CheckBox.Text = StringDecoder.Decode(760903408);
		analogFlag1CheckBox.UseVisualStyleBackColor = true;
		delayCheckBox.Anchor = AnchorStyles.Right;
		delayCheckBox.AutoSize = true;
		delayCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
		tableLayoutPanel.SetColumnSpan(delayCheckBox, 2);
		delayCheckBox.Location = new System.Drawing.Point(360, 230);
		delayCheckBox.Name = StringDecoder.Decode(760903365);
		delayCheckBox.Size = new System.Drawing.Size(48, 16);
		delayCheckBox.TabIndex = 2;
		delayCheckBox.Text = StringDecoder.Decode(760903378);
		delayCheckBox.UseVisualStyleBackColor = true;
		delayCheckBox.CheckedChanged += new EventHandler(delayCheckBox_CheckedChanged);
		digitalModeLabel.Anchor = AnchorStyles.Right;
		digitalModeLabel.AutoSize = true;
		tableLayoutPanel.SetColumnSpan(digitalModeLabel, 2);
		digitalModeLabel.Location = new System.Drawing.Point(355, 391);
		digitalModeLabel.Name = StringDecoder.Decode(760903335);
		digitalModeLabel.Size = new System.Drawing.Size(53, 12);
		digitalModeLabel.TabIndex = 67;
		digitalModeLabel.Text = StringDecoder.Decode(760903347);
		tableLayoutPanel.SetColumnSpan(digitalModeComboBox, 2);
		digitalModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		digitalModeComboBox.FormattingEnabled = true;
		digitalModeComboBox.Location = new System.Drawing.Point(414, 387);
		digitalModeComboBox.Name = StringDecoder.Decode(760903300);
		digitalModeComboBox.Size = new System.Drawing.Size(266, 20);
		digitalModeComboBox.TabIndex = 5;
		analogModeLabel.Anchor = AnchorStyles.Right;
		analogModeLabel.AutoSize = true;
		tableLayoutPanel.SetColumnSpan(analogModeLabel, 2);
		analogModeLabel.Location = new System.Drawing.Point(444, 923);
		analogModeLabel.Name = StringDecoder.Decode(760903312);
		analogModeLabel.Size = new System.Drawing.Size(77, 12);
		analogModeLabel.TabIndex = 67;
		analogModeLabel.Text = StringDecoder.Decode(760903267);
		analogModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		analogModeComboBox.FormattingEnabled = true;
		analogModeComboBox.Location = new System.Drawing.Point(527, 919);
		analogModeComboBox.Name = StringDecoder.Decode(760903280);
		analogModeComboBox.Size = new System.Drawing.Size(203, 20);
		analogModeComboBox.TabIndex = 5;
		areaFlagCheckBox.Anchor = AnchorStyles.Right;
		areaFlagCheckBox.AutoSize = true;
		areaFlagCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
		areaFlagCheckBox.Location = new System.Drawing.Point(44, 895);
		areaFlagCheckBox.Name = StringDecoder.Decode(760903235);
		areaFlagCheckBox.Size = new System.Drawing.Size(66, 16);
		areaFlagCheckBox.TabIndex = 6;
		areaFlagCheckBox.Text = StringDecoder.Decode(760903251);
		areaFlagCheckBox.UseVisualStyleBackColor = true;
		signalTypeLabel.Anchor = AnchorStyles.Right;
		signalTypeLabel.AutoSize = true;
		tableLayoutPanel.SetColumnSpan(signalTypeLabel, 2);
		signalTypeLabel.Location = new System.Drawing.Point(355, 27);
		signalTypeLabel.Name = StringDecoder.Decode(760903202);
		signalTypeLabel.Size = new System.Drawing.Size(53, 12);
		signalTypeLabel.TabIndex = 81;
		signalTypeLabel.Text = StringDecoder.Decode(760903181);
		tableLayoutPanel.SetColumnSpan(signalTypeComboBox, 2);
		signalTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		signalTypeComboBox.FormattingEnabled = true;
		signalTypeComboBox.Location = new System.Drawing.Point(414, 23);
		signalTypeComboBox.Name = StringDecoder.Decode(760903198);
		signalTypeComboBox.Size = new System.Drawing.Size(266, 20);
		signalTypeComboBox.TabIndex = 82;
		signalTypeComboBox.SelectedIndexChanged += new EventHandler(signalTypeComboBox_SelectedIndexChanged);
		rxToneModeLabel.Anchor = AnchorStyles.Right;
		rxToneModeLabel.AutoSize = true;
		rxToneModeLabel.Location = new System.Drawing.Point(57, 661);
		rxToneModeLabel.Name = StringDecoder.Decode(760902121);
		rxToneModeLabel.Size = new System.Drawing.Size(53, 12);
		rxToneModeLabel.TabIndex = 83;
		rxToneModeLabel.Text = StringDecoder.Decode(760902132);
		txToneModeLabel.Anchor = AnchorStyles.Right;
		txToneModeLabel.AutoSize = true;
		tableLayoutPanel.SetColumnSpan(txToneModeLabel, 2);
		txToneModeLabel.Location = new System.Drawing.Point(480, 661);
		txToneModeLabel.Name = StringDecoder.Decode(760902085);
		txToneModeLabel.Size = new System.Drawing.Size(41, 12);
		txToneModeLabel.TabIndex = 84;
		txToneModeLabel.Text = StringDecoder.Decode(760902100);
		rxToneModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		rxToneModeComboBox.FormattingEnabled = true;
		rxToneModeComboBox.Location = new System.Drawing.Point(116, 657);
		rxToneModeComboBox.Name = StringDecoder.Decode(760902055);
		rxToneModeComboBox.Size = new System.Drawing.Size(186, 20);
		rxToneModeComboBox.TabIndex = 85;
		txToneModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		txToneModeComboBox.FormattingEnabled = true;
		txToneModeComboBox.Location = new System.Drawing.Point(527, 657);
		txToneModeComboBox.Name = StringDecoder.Decode(760902066);
		txToneModeComboBox.Size = new System.Drawing.Size(150, 20);
		txToneModeComboBox.TabIndex = 86;
		digitalFlag1CheckBox.Anchor = AnchorStyles.Right;
		digitalFlag1CheckBox.AutoSize = true;
		digitalFlag1CheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
		tableLayoutPanel.SetColumnSpan(digitalFlag1CheckBox, 2);
		digitalFlag1CheckBox.Location = new System.Drawing.Point(312, 435);
		digitalFlag1CheckBox.Name = StringDecoder.Decode(760902017);
		digitalFlag1CheckBox.Size = new System.Drawing.Size(96, 16);
		digitalFlag1CheckBox.TabIndex = 87;
		digitalFlag1CheckBox.Text = StringDecoder.Decode(760901996);
		digitalFlag1CheckBox.UseVisualStyleBackColor = true;
		extendedCheckBox.Anchor = AnchorStyles.Right;
		extendedCheckBox.AutoSize = true;
		extendedCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
		tableLayoutPanel.SetColumnSpan(extendedCheckBox, 2);
		extendedCheckBox.Location = new System.Drawing.Point(312, 457);
		extendedCheckBox.Name = StringDecoder.Decode(760902009);
		extendedCheckBox.Size = new System.Drawing.Size(96, 16);
		extendedCheckBox.TabIndex = 88;
		extendedCheckBox.Text = StringDecoder.Decode(760901963);
		extendedCheckBox.UseVisualStyleBackColor = true;
		extendedCheckBox.CheckedChanged += new EventHandler(extendedCheckBox_CheckedChanged);
		slotModeLabel.Anchor = AnchorStyles.Right;
		slotModeLabel.AutoSize = true;
		tableLayoutPanel.SetColumnSpan(slotModeLabel, 2);
		slotModeLabel.Location = new System.Drawing.Point(379, 509);
		slotModeLabel.Name = StringDecoder.Decode(760901972);
		slotModeLabel.Size = new System.Drawing.Size(29, 12);
		slotModeLabel.TabIndex = 89;
		slotModeLabel.Text = StringDecoder.Decode(760901923);
		slotOptionLabel.Anchor = AnchorStyles.Right;
		slotOptionLabel.AutoSize = true;
		tableLayoutPanel.SetColumnSpan(slotOptionLabel, 2);
		slotOptionLabel.Location = new System.Drawing.Point(307, 535);
		slotOptionLabel.Name = StringDecoder.Decode(760901944);
		slotOptionLabel.Size = new System.Drawing.Size(101, 12);
		slotOptionLabel.TabIndex = 90;
		slotOptionLabel.Text = StringDecoder.Decode(760901914);
		slotAssignLabel.Anchor = AnchorStyles.Right;
		slotAssignLabel.AutoSize = true;
		tableLayoutPanel.SetColumnSpan(slotAssignLabel, 2);
		slotAssignLabel.Location = new System.Drawing.Point(343, 561);
		slotAssignLabel.Name = StringDecoder.Decode(760901859);
		slotAssignLabel.Size = new System.Drawing.Size(65, 12);
		slotAssignLabel.TabIndex = 91;
		slotAssignLabel.Text = StringDecoder.Decode(760901836);
		tableLayoutPanel.SetColumnSpan(slotModeComboBox, 2);
		slotModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		slotModeComboBox.FormattingEnabled = true;
		slotModeComboBox.Location = new System.Drawing.Point(414, 505);
		slotModeComboBox.Name = StringDecoder.Decode(760901851);
		slotModeComboBox.Size = new System.Drawing.Size(266, 20);
		slotModeComboBox.TabIndex = 94;
		slotModeComboBox.SelectedIndexChanged += new EventHandler(slotModeComboBox_SelectedIndexChanged);
		tableLayoutPanel.SetColumnSpan(slotOptionComboBox, 2);
		slotOptionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		slotOptionComboBox.FormattingEnabled = true;
		slotOptionComboBox.Location = new System.Drawing.Point(414, 531);
		slotOptionComboBox.Name = StringDecoder.Decode(760901802);
		slotOptionComboBox.Size = new System.Drawing.Size(266, 20);
		slotOptionComboBox.TabIndex = 95;
		tableLayoutPanel.SetColumnSpan(slotAssignComboBox, 2);
		slotAssignComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		slotAssignComboBox.FormattingEnabled = true;
		slotAssignComboBox.Location = new System.Drawing.Point(414, 557);
		slotAssignComboBox.Name = StringDecoder.Decode(760901772);
		slotAssignComboBox.Size = new System.Drawing.Size(266, 20);
		slotAssignComboBox.TabIndex = 96;
		extendedModeLabel.Anchor = AnchorStyles.Right;
		extendedModeLabel.AutoSize = true;
		tableLayoutPanel.SetColumnSpan(extendedModeLabel, 2);
		extendedModeLabel.Location = new System.Drawing.Point(319, 483);
		extendedModeLabel.Name = StringDecoder.Decode(760901781);
		extendedModeLabel.Size = new System.Drawing.Size(89, 12);
		extendedModeLabel.TabIndex = 97;
		extendedModeLabel.Text = StringDecoder.Decode(760901730);
		tableLayoutPanel.SetColumnSpan(extendedModeComboBox, 2);
		extendedModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		extendedModeComboBox.FormattingEnabled = true;
		extendedModeComboBox.Location = new System.Drawing.Point(414, 479);
		extendedModeComboBox.Name = StringDecoder.Decode(760901709);
		extendedModeComboBox.Size = new System.Drawing.Size(266, 20);
		extendedModeComboBox.TabIndex = 98;
		analogFlag2CheckBox.Anchor = AnchorStyles.Right;
		analogFlag2CheckBox.AutoSize = true;
		analogFlag2CheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
		tableLayoutPanel.SetColumnSpan(analogFlag2CheckBox, 2);
		analogFlag2CheckBox.Location = new System.Drawing.Point(360, 413);
		analogFlag2CheckBox.Name = StringDecoder.Decode(760901722);
		analogFlag2CheckBox.Size = new System.Drawing.Size(48, 16);
		analogFlag2CheckBox.TabIndex = 99;
		analogFlag2CheckBox.Text = StringDecoder.Decode(760901675);
		analogFlag2CheckBox.UseVisualStyleBackColor = true;
		outputLabel.Anchor = AnchorStyles.Right;
		outputLabel.AutoSize = true;
		outputLabel.Location = new System.Drawing.Point(468, 765);
		outputLabel.Name = StringDecoder.Decode(760901664);
		outputLabel.Size = new System.Drawing.Size(53, 12);
		outputLabel.TabIndex = 22;
		outputLabel.Text = StringDecoder.Decode(760901640);
		digitalFlag2CheckBox.Anchor = AnchorStyles.Right;
		digitalFlag2CheckBox.AutoSize = true;
		digitalFlag2CheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
		tableLayoutPanel.SetColumnSpan(digitalFlag2CheckBox, 2);
		digitalFlag2CheckBox.Location = new System.Drawing.Point(206, 815);
		digitalFlag2CheckBox.Name = StringDecoder.Decode(760901657);
		digitalFlag2CheckBox.Size = new System.Drawing.Size(96, 16);
		digitalFlag2CheckBox.TabIndex = 3;
		digitalFlag2CheckBox.Text = StringDecoder.Decode(760902654);
		digitalFlag2CheckBox.UseVisualStyleBackColor = true;
		digitalFlag2CheckBox.CheckedChanged += new EventHandler(digitalFlag2CheckBox_CheckedChanged);
		digitalFlag3CheckBox.Anchor = AnchorStyles.Right;
		digitalFlag3CheckBox.AutoSize = true;
		digitalFlag3CheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
		tableLayoutPanel.SetColumnSpan(digitalFlag3CheckBox, 2);
		digitalFlag3CheckBox.Location = new System.Drawing.Point(206, 842);
		digitalFlag3CheckBox.Name = StringDecoder.Decode(760902603);
		digitalFlag3CheckBox.Size = new System.Drawing.Size(96, 16);
		digitalFlag3CheckBox.TabIndex = 4;
		digitalFlag3CheckBox.Text = StringDecoder.Decode(760902615);
		digitalFlag3CheckBox.UseVisualStyleBackColor = true;
		digitalFlag4CheckBox.Anchor = AnchorStyles.Right;
		digitalFlag4CheckBox.AutoSize = true;
		digitalFlag4CheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
		tableLayoutPanel.SetColumnSpan(digitalFlag4CheckBox, 2);
		digitalFlag4CheckBox.Location = new System.Drawing.Point(206, 869);
		digitalFlag4CheckBox.Name = StringDecoder.Decode(760902564);
		digitalFlag4CheckBox.Size = new System.Drawing.Size(96, 16);
		digitalFlag4CheckBox.TabIndex = 5;
		digitalFlag4CheckBox.Text = StringDecoder.Decode(760902538);
		digitalFlag4CheckBox.UseVisualStyleBackColor = true;
		analogTxFlagCheckBox.Anchor = AnchorStyles.Right;
		analogTxFlagCheckBox.AutoSize = true;
		analogTxFlagCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
		tableLayoutPanel.SetColumnSpan(analogTxFlagCheckBox, 2);
		analogTxFlagCheckBox.Location = new System.Drawing.Point(449, 945);
		analogTxFlagCheckBox.Name = StringDecoder.Decode(760902551);
		analogTxFlagCheckBox.Size = new System.Drawing.Size(72, 16);
		analogTxFlagCheckBox.TabIndex = 3;
		analogTxFlagCheckBox.Text = StringDecoder.Decode(760902499);
		analogTxFlagCheckBox.UseVisualStyleBackColor = true;
		digitalTxFlagCheckBox.Anchor = AnchorStyles.Right;
		digitalTxFlagCheckBox.AutoSize = true;
		digitalTxFlagCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
		tableLayoutPanel.SetColumnSpan(digitalTxFlagCheckBox, 2);
		digitalTxFlagCheckBox.Location = new System.Drawing.Point(449, 967);
		digitalTxFlagCheckBox.Name = StringDecoder.Decode(760902516);
		digitalTxFlagCheckBox.Size = new System.Drawing.Size(72, 16);
		digitalTxFlagCheckBox.TabIndex = 80;
		digitalTxFlagCheckBox.Text = StringDecoder.Decode(760902492);
		digitalTxFlagCheckBox.UseVisualStyleBackColor = true;
		titleLabel.BackColor = System.Drawing.Color.Silver;
		titleLabel.Dock = DockStyle.Top;
		titleLabel.Font = new System.Drawing.Font(StringDecoder.Decode(760898135), 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
		titleLabel.Location = new System.Drawing.Point(0, 0);
		titleLabel.Name = StringDecoder.Decode(760898092);
		titleLabel.Size = new System.Drawing.Size(733, 21);
		titleLabel.TabIndex = 0;
		titleLabel.Text = StringDecoder.Decode(760902445);
		titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
		AutoScaleMode = AutoScaleMode.Font;
		AutoSize = true;
		AutoSizeMode = AutoSizeMode.GrowAndShrink;
		Controls.Add(tableLayoutPanel);
		Controls.Add(titleLabel);
		DoubleBuffered = true;
		Name = StringDecoder.Decode(760902434);
		Size = new System.Drawing.Size(733, 1023);
		Load += new EventHandler(Panel_Load);
		Validated += new EventHandler(Panel_Validated);
		tableLayoutPanel.ResumeLayout(false);
		tableLayoutPanel.PerformLayout();
		((System.ComponentModel.ISupportInitialize)colorCodeUpDown).EndInit();
		((System.ComponentModel.ISupportInitialize)timeoutUpDown).EndInit();
		((System.ComponentModel.ISupportInitialize)timeoutRekeyUpDown).EndInit();
		((System.ComponentModel.ISupportInitialize)delayUpDown).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}
}
