using System;

namespace App{
	public partial class OptionsForm2:System.Windows.Forms.Form{
		
		private void PresetChanged(object sender,EventArgs e){
			if(suppressEvents){
				return;
			}
			String selected = "";
			if(presetComboBox2.SelectedItem!=null){
				selected = presetComboBox2.SelectedItem.ToString();
			}
			// Any selection not listed below, including no selection (empty string), keeps this
			// default mode.
			uint mode = (uint)ConstantTable.GetInt(33032);
			if(selected.Equals(StringTable.GetText(53841)) || selected.Equals(StringTable.GetText(53876))){
				mode = (uint)ConstantTable.GetInt(33036);
			}else if(selected.Equals(StringTable.GetText(53854))){
				mode = (uint)ConstantTable.GetInt(33040);
			}else if(selected.Equals(StringTable.GetText(53867))){
				mode = (uint)ConstantTable.GetInt(33044);
			}else if(selected.Equals(StringTable.GetText(53813))){
				mode = (uint)ConstantTable.GetInt(33048);
			}else if(selected.Equals(StringTable.GetText(53828))){
				mode = (uint)ConstantTable.GetInt(33052);
			}else if(selected.Equals(StringTable.GetText(53806))){
				mode = (uint)ConstantTable.GetInt(33056);
			}else if(selected.Equals(StringTable.GetText(1003))){
				mode = (uint)ConstantTable.GetInt(33060);
			}
			// Clear the mode field before OR-ing in the new value, so bits from a previous preset
			// never survive into the new mode.
			settings.ModeFlags = (byte)(settings.ModeFlags & ConstantTable.GetInt(33064));
			// The shifted mode is cast to byte, so any bits shifted past bit 7 are dropped.
			settings.ModeFlags = (byte)(settings.ModeFlags | (byte)(mode<<ConstantTable.GetInt(33068)));
			
			// Every change ends with a commit so the preview reflects it.
			CommitSettings2();
		}
		
		private void SyncFirstRadio(object sender,EventArgs e){
			if(suppressEvents){
				return;
			}
			// Setting Checked raises the partner's handler; the flag makes that handler return at
			// once, so the two handlers do not bounce between each other.
			suppressEvents = true;
			gammaRadio.Checked = deltaRadio.Checked;
			suppressEvents = false;
			
			if(deltaRadio.Checked){
				// The flag follows deltaRadio, which now matches gammaRadio.
				settings.ModeFlags = (byte)(settings.ModeFlags | ConstantTable.GetInt(33080));
			}else{
				settings.ModeFlags = (byte)(settings.ModeFlags & ConstantTable.GetInt(33084));
			}
			
			CommitSettings2();
		}
		
		private void SyncSecondRadio(object sender,EventArgs e){
			if(suppressEvents){
				return;
			}
			suppressEvents = true;
			deltaRadio.Checked = gammaRadio.Checked;
			suppressEvents = false;
			
			// The partner handler does the flag update and commit, so both radios end in one state
			// and commit exactly once.
			SyncFirstRadio(sender,e);
		}
		
		private void SyncAlphaRadio(object sender,EventArgs e){
			if(suppressEvents){
				return;
			}
			suppressEvents = true;
			alphaRadio.Checked = betaRadio.Checked;
			suppressEvents = false;
			
			// This flag is set when betaRadio is unchecked, the inverse of the delta/gamma
			// pairing.
			if(!betaRadio.Checked){
				settings.ModeFlags = (byte)(settings.ModeFlags | ConstantTable.GetInt(33104));
			}else{
				settings.ModeFlags = (byte)(settings.ModeFlags & ConstantTable.GetInt(33108));
			}
			
			CommitSettings2();
		}
		
		private void SyncBetaRadio(object sender,EventArgs e){
			if(suppressEvents){
				return;
			}
			suppressEvents = true;
			betaRadio.Checked = alphaRadio.Checked;
			suppressEvents = false;
			
			SyncAlphaRadio(sender,e);
		}
		
		private void LoadFirstGroup(object sender,EventArgs e){
			if(suppressEvents){
				return;
			}
			suppressEvents = true;
			// Editing the value clears both radios, so the shared handler below then takes the
			// unchecked branch.
			gammaRadio.Checked = deltaRadio.Checked = false;
			suppressEvents = false;
			
			settings.Interval = (double)intervalBox.Value;
			
			SyncFirstRadio(sender,e);
		}
		
		private void LoadSecondGroup(object sender,EventArgs e){
			if(suppressEvents){
				return;
			}
			suppressEvents = true;
			gammaRadio.Checked = deltaRadio.Checked = false;
			suppressEvents = false;
			
			settings.Rate = (double)rateBox.Value;
			
			SyncFirstRadio(sender,e);
		}
		
		private void LoadAlphaGroup(object sender,EventArgs e){
			if(suppressEvents){
				return;
			}
			suppressEvents = true;
			alphaRadio.Checked = betaRadio.Checked = false;
			suppressEvents = false;
			
			// The decimal is subtracted before the byte cast, so the result must fall within
			// 0..255 after the offset or the cast throws OverflowException.
			settings.Limit = (byte)(limitBox.Value - new decimal(ConstantTable.GetInt(33156),ConstantTable.GetInt(33160),ConstantTable.GetInt(33164),ConstantTable.GetInt(33168)!=0,(byte)ConstantTable.GetInt(33172)));
			
			SyncAlphaRadio(sender,e);
		}
		
		private void LoadBetaGroup(object sender,EventArgs e){
			if(suppressEvents){
				return;
			}
			suppressEvents = true;
			alphaRadio.Checked = betaRadio.Checked = false;
			suppressEvents = false;
			
			// The same range rule as the limit applies: after the offset, the value must fit in
			// 0..255.
			settings.Threshold = (byte)(thresholdBox.Value - new decimal(ConstantTable.GetInt(33188),ConstantTable.GetInt(33192),ConstantTable.GetInt(33196),ConstantTable.GetInt(33200)!=0,(byte)ConstantTable.GetInt(33204)));
			
			SyncAlphaRadio(sender,e);
		}
		
		private void LoadOptionGroupA(object sender,EventArgs e){
			if(suppressEvents){
				return;
			}
			suppressEvents = true;
			// Any individual option change turns off the master checkbox without running its
			// handler.
			masterCheckBox.Checked = false;
			suppressEvents = false;
			
			if(optionEnableCheckBox.Checked){
				settings.OptionFlags = (byte)(settings.OptionFlags | ConstantTable.GetInt(33220));
			}else{
				settings.OptionFlags = (byte)(settings.OptionFlags & ConstantTable.GetInt(33224));
			}
			
			// The dependent controls are usable only while the option is enabled.
			secondaryComboBox.Enabled = secondOptionCheckBox.Enabled = firstOptionCheckBox.Enabled = optionEnableCheckBox.Checked;
			
			CommitSettings2();
		}
		
		private void LoadOptionGroupB(object sender,EventArgs e){
			if(suppressEvents){
				return;
			}
			suppressEvents = true;
			masterCheckBox.Checked = false;
			optionEnableCheckBox.Checked = false;
			// This bit is set while events are suppressed and is never cleared here; the
			// per-option bit below is then set or cleared on its own.
			settings.OptionFlags = (byte)(settings.OptionFlags | ConstantTable.GetInt(33240));
			suppressEvents = false;
			
			if(firstOptionCheckBox.Checked){
				settings.OptionFlags = (byte)(settings.OptionFlags | ConstantTable.GetInt(33248));
			}else{
				settings.OptionFlags = (byte)(settings.OptionFlags & ConstantTable.GetInt(33252));
			}
			
			CommitSettings2();
		}
		
		private void LoadOptionGroupC(object sender,EventArgs e){
			if(suppressEvents){
				return;
			}
			suppressEvents = true;
			masterCheckBox.Checked = false;
			optionEnableCheckBox.Checked = false;
			settings.OptionFlags = (byte)(settings.OptionFlags | ConstantTable.GetInt(33268));
			suppressEvents = false;
			
			if(secondOptionCheckBox.Checked){
				settings.OptionFlags = (byte)(settings.OptionFlags | ConstantTable.GetInt(33276));
			}else{
				settings.OptionFlags = (byte)(settings.OptionFlags & ConstantTable.GetInt(33280));
			}
			
			CommitSettings2();
		}
		
		private void LoadOptionGroupD(object sender,EventArgs e){
			if(suppressEvents){
				return;
			}
			suppressEvents = true;
			masterCheckBox.Checked = false;
			optionEnableCheckBox.Checked = false;
			settings.OptionFlags = (byte)(settings.OptionFlags | ConstantTable.GetInt(33296));
			suppressEvents = false;
			
			if(thirdOptionCheckBox.Checked){
				settings.OptionFlags = (byte)(settings.OptionFlags | ConstantTable.GetInt(33304));
			}else{
				settings.OptionFlags = (byte)(settings.OptionFlags & ConstantTable.GetInt(33308));
			}
			
			CommitSettings2();
		}
	}
}
