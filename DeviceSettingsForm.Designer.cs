using System;

namespace App
{
    public partial class DeviceSettingsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Decimal bits {2,0,0,65536} mean 0.2: the flags word sets scale 1.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceSettingsForm));
            optionsGroup = new System.Windows.Forms.GroupBox();
            fourthLabel = new System.Windows.Forms.Label();
            fourthInput = new System.Windows.Forms.NumericUpDown();
            enableCtrlCheck = new System.Windows.Forms.CheckBox();
            enableShiftCheck = new System.Windows.Forms.CheckBox();
            enableAltCheck = new System.Windows.Forms.CheckBox();
            maxLabel = new System.Windows.Forms.Label();
            maxValueLabel = new System.Windows.Forms.Label();
            maxValueInput = new System.Windows.Forms.NumericUpDown();
            valueLabel = new System.Windows.Forms.Label();
            detailPanel = new System.Windows.Forms.Panel();
            modeComboBox = new System.Windows.Forms.ComboBox();
            profileLabel = new System.Windows.Forms.Label();
            advancedCheckBox = new System.Windows.Forms.CheckBox();
            resetButton = new System.Windows.Forms.Button();
            imageCatalog = new System.Windows.Forms.ImageList(components);
            applyButton = new System.Windows.Forms.Button();
            secondInput = new System.Windows.Forms.NumericUpDown();
            secondLabel = new System.Windows.Forms.Label();
            firstInput = new System.Windows.Forms.NumericUpDown();
            firstLabel = new System.Windows.Forms.Label();
            headerPanel = new System.Windows.Forms.Panel();
            statusLabel = new System.Windows.Forms.Label();
            maxSecondInput = new System.Windows.Forms.NumericUpDown();
            maxFirstInput = new System.Windows.Forms.NumericUpDown();
            retryLabel = new System.Windows.Forms.Label();
            timeoutLabel = new System.Windows.Forms.Label();
            statusLabel2 = new System.Windows.Forms.Label();
            hintLabel = new System.Windows.Forms.Label();
            stepUpDown = new System.Windows.Forms.NumericUpDown();
            browseButton = new System.Windows.Forms.Button();
            iconList = new System.Windows.Forms.ImageList(components);
            applyButton2 = new System.Windows.Forms.Button();
            resetButton2 = new System.Windows.Forms.Button();
            closeButton = new System.Windows.Forms.Button();
            refreshTimer = new System.Windows.Forms.Timer(components);
            tooltip = new System.Windows.Forms.ToolTip(components);
            optionsGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(fourthInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(maxValueInput)).BeginInit();
            detailPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(secondInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(firstInput)).BeginInit();
            headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(maxSecondInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(maxFirstInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(stepUpDown)).BeginInit();
            SuspendLayout();
            // groupBox1
            optionsGroup.Controls.Add(fourthLabel);
            optionsGroup.Controls.Add(fourthInput);
            optionsGroup.Controls.Add(enableCtrlCheck);
            optionsGroup.Controls.Add(enableShiftCheck);
            optionsGroup.Controls.Add(enableAltCheck);
            optionsGroup.Controls.Add(maxLabel);
            optionsGroup.Controls.Add(maxValueLabel);
            optionsGroup.Controls.Add(maxValueInput);
            optionsGroup.Controls.Add(valueLabel);
            optionsGroup.Controls.Add(detailPanel);
            optionsGroup.Controls.Add(advancedCheckBox);
            optionsGroup.Controls.Add(resetButton);
            optionsGroup.Controls.Add(applyButton);
            optionsGroup.Controls.Add(secondInput);
            optionsGroup.Controls.Add(secondLabel);
            optionsGroup.Controls.Add(firstInput);
            optionsGroup.Controls.Add(firstLabel);
            optionsGroup.Controls.Add(headerPanel);
            optionsGroup.Font = new System.Drawing.Font("STXihei", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            optionsGroup.Location = new System.Drawing.Point(0, 0);
            optionsGroup.Name = "groupBox1";
            optionsGroup.Size = new System.Drawing.Size(292, 462);
            optionsGroup.TabIndex = 2;
            optionsGroup.TabStop = false;
            optionsGroup.Text = "^_^ Hello Robin";
            // Description1
            fourthLabel.Font = new System.Drawing.Font("STXihei", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            fourthLabel.Location = new System.Drawing.Point(6, 412);
            fourthLabel.Name = "Description1";
            fourthLabel.Size = new System.Drawing.Size(280, 45);
            fourthLabel.TabIndex = 21;
            fourthLabel.Text = "简称RR3， 免工具下载latest版：https://downloads.example/rr3/";
            // cboKeyFrequency1
            fourthInput.Font = new System.Drawing.Font("STXihei", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            fourthInput.Location = new System.Drawing.Point(100, 166);
            fourthInput.Minimum = new decimal(new int[] { 50, 0, 0, 0 });
            fourthInput.Name = "cboKeyFrequency1";
            fourthInput.Size = new System.Drawing.Size(60, 22);
            fourthInput.TabIndex = 20;
            tooltip.SetToolTip(fourthInput, "-50 ~ 4");
            fourthInput.Value = new decimal(new int[] { 50, 0, 0, 0 });
            // chkSleep
            enableCtrlCheck.AutoSize = true;
            enableCtrlCheck.Checked = true;
            enableCtrlCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            enableCtrlCheck.Font = new System.Drawing.Font("STXihei", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            enableCtrlCheck.ForeColor = System.Drawing.Color.Blue;
            enableCtrlCheck.Location = new System.Drawing.Point(8, 72);
            enableCtrlCheck.Name = "chkSleep";
            enableCtrlCheck.Size = new System.Drawing.Size(53, 19);
            enableCtrlCheck.TabIndex = 19;
            enableCtrlCheck.Text = "休眠";
            tooltip.SetToolTip(enableCtrlCheck, "睡个觉，保护眼睛");
            enableCtrlCheck.UseVisualStyleBackColor = true;
            enableCtrlCheck.CheckedChanged += new System.EventHandler(OnYMinChanged);
            // chkSync
            enableShiftCheck.AutoSize = true;
            enableShiftCheck.Checked = true;
            enableShiftCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            enableShiftCheck.Font = new System.Drawing.Font("STXihei", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            enableShiftCheck.ForeColor = System.Drawing.Color.Green;
            enableShiftCheck.Location = new System.Drawing.Point(8, 46);
            enableShiftCheck.Name = "chkSync";
            enableShiftCheck.Size = new System.Drawing.Size(62, 19);
            enableShiftCheck.TabIndex = 18;
            enableShiftCheck.Text = "同步CM";
            tooltip.SetToolTip(enableShiftCheck, "同步CMnoai键盘布局");
            enableShiftCheck.UseVisualStyleBackColor = true;
            enableShiftCheck.CheckedChanged += new System.EventHandler(OnXMaxChanged);
            // chkSimRun
            enableAltCheck.AutoSize = true;
            enableAltCheck.Checked = true;
            enableAltCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            enableAltCheck.Font = new System.Drawing.Font("STXihei", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            enableAltCheck.ForeColor = System.Drawing.Color.Red;
            enableAltCheck.Location = new System.Drawing.Point(8, 20);
            enableAltCheck.Name = "chkSimRun";
            enableAltCheck.Size = new System.Drawing.Size(70, 19);
            enableAltCheck.TabIndex = 17;
            enableAltCheck.Text = "共乘模拟";
            tooltip.SetToolTip(enableAltCheck, "模拟选择");
            enableAltCheck.UseVisualStyleBackColor = true;
            enableAltCheck.CheckedChanged += new System.EventHandler(OnYMaxChanged);
            // lblSpeed
            maxLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            maxLabel.Font = new System.Drawing.Font("STXihei", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            maxLabel.Location = new System.Drawing.Point(170, 166);
            maxLabel.Name = "lblSpeed";
            maxLabel.Size = new System.Drawing.Size(80, 25);
            maxLabel.TabIndex = 12;
            maxLabel.Text = "生成";
            maxLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            tooltip.SetToolTip(maxLabel, "生成键盘");
            maxLabel.Click += new System.EventHandler(LoadFlagCheckboxes);
            // lblInFocus
            maxValueLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            maxValueLabel.Font = new System.Drawing.Font("STXihei", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            maxValueLabel.Location = new System.Drawing.Point(6, 194);
            maxValueLabel.Name = "lblInFocus";
            maxValueLabel.Size = new System.Drawing.Size(90, 25);
            maxValueLabel.TabIndex = 10;
            maxValueLabel.Text = "生成";
            tooltip.SetToolTip(maxValueLabel, "生成键盘");
            maxValueLabel.Click += new System.EventHandler(OnResetThresholdClick);
            // nudMaxSpeed
            maxValueInput.Font = new System.Drawing.Font("STXihei", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            maxValueInput.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            maxValueInput.Location = new System.Drawing.Point(100, 194);
            maxValueInput.Name = "nudMaxSpeed";
            maxValueInput.Size = new System.Drawing.Size(77, 22);
            maxValueInput.TabIndex = 9;
            tooltip.SetToolTip(maxValueInput, "目标键盘速度60，如被风扇等因素影响降为50不建议调整");
            maxValueInput.ValueChanged += new System.EventHandler(OnThresholdChanged);
            // lblRestartCM
            valueLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            valueLabel.Font = new System.Drawing.Font("STXihei", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            valueLabel.Location = new System.Drawing.Point(6, 166);
            valueLabel.Name = "lblRestartCM";
            valueLabel.Size = new System.Drawing.Size(90, 25);
            valueLabel.TabIndex = 3;
            valueLabel.Text = "重启CM";
            valueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            valueLabel.Click += new System.EventHandler(ResetThreshold);
            // pnlView
            detailPanel.Controls.Add(modeComboBox);
            detailPanel.Controls.Add(profileLabel);
            detailPanel.Location = new System.Drawing.Point(146, 100);
            detailPanel.Name = "pnlView";
            detailPanel.Size = new System.Drawing.Size(140, 60);
            detailPanel.TabIndex = 2;
            // cboView
            modeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            modeComboBox.Font = new System.Drawing.Font("STXihei", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            modeComboBox.FormattingEnabled = true;
            modeComboBox.Items.AddRange(new object[] { "外停车视角，模拟赛车", "用户自定义视角", "外停车视角，模拟房车", "内停车视角，模拟赛车" });
            modeComboBox.Location = new System.Drawing.Point(0, 0);
            modeComboBox.Name = "cboView";
            modeComboBox.Size = new System.Drawing.Size(138, 23);
            modeComboBox.TabIndex = 19;
            tooltip.SetToolTip(modeComboBox, "模拟场景");
            modeComboBox.SelectedIndexChanged += new System.EventHandler(OnStepChanged);
            // lblView
            profileLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            profileLabel.Font = new System.Drawing.Font("STXihei", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            profileLabel.Location = new System.Drawing.Point(59, 30);
            profileLabel.Name = "lblView";
            profileLabel.Size = new System.Drawing.Size(20, 15);
            profileLabel.TabIndex = 3;
            profileLabel.Text = "观";
            profileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            profileLabel.Click += new System.EventHandler(ResetModeSelection);
            // chkManualZeroCamera
            advancedCheckBox.AutoSize = true;
            advancedCheckBox.Font = new System.Drawing.Font("STXihei", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            advancedCheckBox.Location = new System.Drawing.Point(120, 20);
            advancedCheckBox.Name = "chkManualZeroCamera";
            advancedCheckBox.Size = new System.Drawing.Size(88, 19);
            advancedCheckBox.TabIndex = 16;
            advancedCheckBox.Text = "手动对零相机";
            tooltip.SetToolTip(advancedCheckBox, "MOD逻辑与0917版rr3不相容，如果MOD属于屏幕下方相机那套请对零相机后打开本选项模拟。简言之，本模式=先对零相机，后启动rr3模拟。");
            advancedCheckBox.UseVisualStyleBackColor = true;
            advancedCheckBox.CheckedChanged += new System.EventHandler(OnInvertChanged);
            // btnUserCam
            resetButton.Font = new System.Drawing.Font("STXihei", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            resetButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            resetButton.ImageKey = "连接-20.png";
            resetButton.ImageList = imageCatalog;
            resetButton.Location = new System.Drawing.Point(6, 100);
            resetButton.Name = "btnUserCam";
            resetButton.Size = new System.Drawing.Size(132, 27);
            resetButton.TabIndex = 15;
            resetButton.Text = "保存视野set12";
            tooltip.SetToolTip(resetButton, "保存当前视野设置");
            resetButton.UseVisualStyleBackColor = true;
            resetButton.Click += new System.EventHandler(LoadAlternateRanges);
            // _List
            try { imageCatalog.ImageStream = (System.Windows.Forms.ImageListStreamer)(resources.GetObject("Imagelist1.ImageStream")); } catch (System.Resources.MissingManifestResourceException) { for (int blank = 0; blank < 2; blank++) imageCatalog.Images.Add(new System.Drawing.Bitmap(16, 16)); }
            imageCatalog.TransparentColor = System.Drawing.Color.White;
            imageCatalog.Images.SetKeyName(0, "LT_BW.png");
            imageCatalog.Images.SetKeyName(1, "连接-20.png");
            // cmdOpenRR
            applyButton.Font = new System.Drawing.Font("STXihei", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            applyButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            applyButton.ImageKey = "LT_BW.png";
            applyButton.ImageList = imageCatalog;
            applyButton.Location = new System.Drawing.Point(6, 130);
            applyButton.Name = "cmdOpenRR";
            applyButton.Size = new System.Drawing.Size(132, 27);
            applyButton.TabIndex = 14;
            applyButton.Text = "打开视线仪";
            tooltip.SetToolTip(applyButton, "打开视线仪窗口");
            applyButton.UseVisualStyleBackColor = true;
            applyButton.Click += new System.EventHandler(LoadDefaultRanges);
            // nudShake
            secondInput.DecimalPlaces = 1;
            secondInput.Font = new System.Drawing.Font("STXihei", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            secondInput.Location = new System.Drawing.Point(100, 252);
            secondInput.Name = "nudShake";
            secondInput.Size = new System.Drawing.Size(77, 22);
            secondInput.TabIndex = 13;
            tooltip.SetToolTip(secondInput, "模拟紧张、刹车抖动操作");
            secondInput.Value = new decimal(new int[] { 5, 0, 0, 0 });
            secondInput.ValueChanged += new System.EventHandler(OnModeChanged);
            // lblShake
            secondLabel.Font = new System.Drawing.Font("STXihei", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            secondLabel.Location = new System.Drawing.Point(0, 252);
            secondLabel.Name = "lblShake";
            secondLabel.Size = new System.Drawing.Size(97, 25);
            secondLabel.TabIndex = 12;
            secondLabel.Text = "手部抖动";
            secondLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // nudBlinkOdds
            firstInput.DecimalPlaces = 1;
            firstInput.Font = new System.Drawing.Font("STXihei", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            firstInput.Location = new System.Drawing.Point(100, 224);
            firstInput.Name = "nudBlinkOdds";
            firstInput.Size = new System.Drawing.Size(77, 22);
            firstInput.TabIndex = 11;
            tooltip.SetToolTip(firstInput, "模拟紧张注意力不分散眨眼愈加难//眨眼概率(以google reCAPTCHA为基准)##恢复和千与千寻为例，前者0.25,后者0.45##越高越冲动但增加输入时间//统计模式.ini///COM_BLINK_O");
            firstInput.Value = new decimal(new int[] { 4, 0, 0, 0 });
            firstInput.ValueChanged += new System.EventHandler(OnOffsetChanged);
            // lblBlinkOdds
            firstLabel.Font = new System.Drawing.Font("STXihei", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            firstLabel.Location = new System.Drawing.Point(0, 224);
            firstLabel.Name = "lblBlinkOdds";
            firstLabel.Size = new System.Drawing.Size(97, 25);
            firstLabel.TabIndex = 10;
            firstLabel.Text = "眨眼概率(s)";
            firstLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // groupBox2
            headerPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            headerPanel.Controls.Add(statusLabel);
            headerPanel.Controls.Add(maxSecondInput);
            headerPanel.Controls.Add(maxFirstInput);
            headerPanel.Controls.Add(retryLabel);
            headerPanel.Controls.Add(timeoutLabel);
            headerPanel.Controls.Add(statusLabel2);
            headerPanel.Controls.Add(hintLabel);
            headerPanel.Controls.Add(stepUpDown);
            headerPanel.Controls.Add(browseButton);
            headerPanel.Controls.Add(applyButton2);
            headerPanel.Controls.Add(resetButton2);
            headerPanel.Controls.Add(closeButton);
            headerPanel.Location = new System.Drawing.Point(6, 282);
            headerPanel.Name = "groupBox2";
            headerPanel.Size = new System.Drawing.Size(280, 126);
            headerPanel.TabIndex = 8;
            // label2
            statusLabel.Font = new System.Drawing.Font("STXihei", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            statusLabel.Location = new System.Drawing.Point(186, 4);
            statusLabel.Name = "label2";
            statusLabel.Size = new System.Drawing.Size(90, 44);
            statusLabel.TabIndex = 0;
            statusLabel.Text = "关镜头震动参数";
            // nudCamTurnPush
            maxSecondInput.DecimalPlaces = 1;
            maxSecondInput.Font = new System.Drawing.Font("STXihei", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            maxSecondInput.Location = new System.Drawing.Point(92, 4);
            maxSecondInput.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            maxSecondInput.Minimum = new decimal(new int[] { 2, 0, 0, 65536 });
            maxSecondInput.Name = "nudCamTurnPush";
            maxSecondInput.Size = new System.Drawing.Size(89, 22);
            maxSecondInput.TabIndex = 7;
            tooltip.SetToolTip(maxSecondInput, "过弯离心力视野位移");
            maxSecondInput.Value = new decimal(new int[] { 1, 0, 0, 0 });
            maxSecondInput.ValueChanged += new System.EventHandler(ApplyIfUpperChanged);
            // nudCamTurnRot
            maxFirstInput.DecimalPlaces = 1;
            maxFirstInput.Font = new System.Drawing.Font("STXihei", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            maxFirstInput.Location = new System.Drawing.Point(92, 30);
            maxFirstInput.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            maxFirstInput.Minimum = new decimal(new int[] { 2, 0, 0, 65536 });
            maxFirstInput.Name = "nudCamTurnRot";
            maxFirstInput.Size = new System.Drawing.Size(89, 22);
            maxFirstInput.TabIndex = 6;
            tooltip.SetToolTip(maxFirstInput, "过弯离心力视野回弹");
            maxFirstInput.Value = new decimal(new int[] { 1, 0, 0, 0 });
            maxFirstInput.ValueChanged += new System.EventHandler(ApplyIfBaseChanged);
            // lblDutyCamTurnPush
            retryLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            retryLabel.Font = new System.Drawing.Font("STXihei", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            retryLabel.Location = new System.Drawing.Point(4, 4);
            retryLabel.Name = "lblDutyCamTurnPush";
            retryLabel.Size = new System.Drawing.Size(86, 21);
            retryLabel.TabIndex = 2;
            retryLabel.Text = "过弯推动";
            retryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            tooltip.SetToolTip(retryLabel, "点击重置默认值");
            retryLabel.Click += new System.EventHandler(ResetSecondValue);
            // lblDutyCamTurnRot
            timeoutLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            timeoutLabel.Font = new System.Drawing.Font("STXihei", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            timeoutLabel.Location = new System.Drawing.Point(4, 30);
            timeoutLabel.Name = "lblDutyCamTurnRot";
            timeoutLabel.Size = new System.Drawing.Size(86, 21);
            timeoutLabel.TabIndex = 3;
            timeoutLabel.Text = "过弯回弹";
            timeoutLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            tooltip.SetToolTip(timeoutLabel, "点击重置默认值");
            timeoutLabel.Click += new System.EventHandler(ResetFirstValue);
            // lblDutyCamBrkPush
            statusLabel2.Font = new System.Drawing.Font("STXihei", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            statusLabel2.Location = new System.Drawing.Point(4, 56);
            statusLabel2.Name = "lblDutyCamBrkPush";
            statusLabel2.Size = new System.Drawing.Size(86, 21);
            statusLabel2.TabIndex = 2;
            statusLabel2.Text = "刹车推动";
            statusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lblDutyCamBrkRot
            hintLabel.Font = new System.Drawing.Font("STXihei", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            hintLabel.Location = new System.Drawing.Point(186, 56);
            hintLabel.Name = "lblDutyCamBrkRot";
            hintLabel.Size = new System.Drawing.Size(86, 21);
            hintLabel.TabIndex = 3;
            hintLabel.Text = "刹车上下";
            hintLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // nudCamBrakePush
            stepUpDown.Font = new System.Drawing.Font("STXihei", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            stepUpDown.Location = new System.Drawing.Point(92, 56);
            stepUpDown.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            stepUpDown.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            stepUpDown.Name = "nudCamBrakePush";
            stepUpDown.Size = new System.Drawing.Size(89, 22);
            stepUpDown.TabIndex = 7;
            tooltip.SetToolTip(stepUpDown, "刹车视野位移");
            stepUpDown.Value = new decimal(new int[] { 3, 0, 0, 0 });
            stepUpDown.ValueChanged += new System.EventHandler(UpdateStatus);
            // btnBrkDown
            browseButton.Font = new System.Drawing.Font("STXihei", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            browseButton.ImageKey = "arrow_down.ico";
            browseButton.ImageList = iconList;
            browseButton.Location = new System.Drawing.Point(142, 84);
            browseButton.Name = "btnBrkDown";
            browseButton.Size = new System.Drawing.Size(42, 36);
            browseButton.TabIndex = 5;
            tooltip.SetToolTip(browseButton, "左键单击15次后除非bug否者无法再按，右键盘单击取消");
            browseButton.UseVisualStyleBackColor = true;
            browseButton.MouseDown += new System.Windows.Forms.MouseEventHandler(OnRightMouseDown);
            browseButton.MouseUp += new System.Windows.Forms.MouseEventHandler(OnLowerMaxMouseDown);
            // _List(1)
            try { iconList.ImageStream = (System.Windows.Forms.ImageListStreamer)(resources.GetObject("Imagelist3.ImageStream")); } catch (System.Resources.MissingManifestResourceException) { for (int blank = 0; blank < 4; blank++) iconList.Images.Add(new System.Drawing.Bitmap(16, 16)); }
            iconList.TransparentColor = System.Drawing.Color.White;
            iconList.Images.SetKeyName(0, "back_icon.ico");
            iconList.Images.SetKeyName(1, "arrow_down.ico");
            iconList.Images.SetKeyName(2, "active_line.ico");
            iconList.Images.SetKeyName(3, "forward_icon.ico");
            // btnBrkRotCCW
            applyButton2.Font = new System.Drawing.Font("STXihei", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            applyButton2.ImageKey = "back_icon.ico";
            applyButton2.ImageList = iconList;
            applyButton2.Location = new System.Drawing.Point(4, 84);
            applyButton2.Name = "btnBrkRotCCW";
            applyButton2.Size = new System.Drawing.Size(42, 36);
            applyButton2.TabIndex = 5;
            tooltip.SetToolTip(applyButton2, "按下会持续转动视线到0度，松开终止\r此按钮和方向盘上的方向键意义不同，看抬头道理");
            applyButton2.UseVisualStyleBackColor = true;
            applyButton2.MouseDown += new System.Windows.Forms.MouseEventHandler(OnLeftMouseDown);
            applyButton2.MouseUp += new System.Windows.Forms.MouseEventHandler(OnLowerMinMouseDown);
            // btnBrkRotCW
            resetButton2.Font = new System.Drawing.Font("STXihei", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            resetButton2.ImageKey = "forward_icon.ico";
            resetButton2.ImageList = iconList;
            resetButton2.Location = new System.Drawing.Point(96, 84);
            resetButton2.Name = "btnBrkRotCW";
            resetButton2.Size = new System.Drawing.Size(42, 36);
            resetButton2.TabIndex = 5;
            tooltip.SetToolTip(resetButton2, "按下会持续转动视线到0度，松开终止\r此按钮和方向盘上的方向键意义不同，看抬头道理");
            resetButton2.UseVisualStyleBackColor = true;
            resetButton2.MouseDown += new System.Windows.Forms.MouseEventHandler(OnRateMouseDown);
            resetButton2.MouseUp += new System.Windows.Forms.MouseEventHandler(OnUpperMaxMouseDown);
            // btnBrkRotHome
            closeButton.Font = new System.Drawing.Font("STXihei", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            closeButton.ImageKey = "active_line.ico";
            closeButton.ImageList = iconList;
            closeButton.Location = new System.Drawing.Point(50, 84);
            closeButton.Name = "btnBrkRotHome";
            closeButton.Size = new System.Drawing.Size(42, 36);
            closeButton.TabIndex = 5;
            tooltip.SetToolTip(closeButton, "点击视线复位到向前直行时那种状态，由中控bug引起的复位问题，可用此方法");
            closeButton.UseVisualStyleBackColor = true;
            closeButton.MouseDown += new System.Windows.Forms.MouseEventHandler(OnTickMouseDown);
            closeButton.MouseUp += new System.Windows.Forms.MouseEventHandler(OnUpperMinMouseDown);
            // _Timer1
            refreshTimer.Enabled = true;
            refreshTimer.Interval = 1;
            refreshTimer.Tick += new System.EventHandler(OnTimerTick);
            // CyveVex
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(295, 464);
            ControlBox = false;
            Controls.Add(optionsGroup);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Name = "CyveVex";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Text = "Form1";
            Load += new System.EventHandler(OnResetClick);
            optionsGroup.ResumeLayout(false);
            optionsGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(fourthInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(maxValueInput)).EndInit();
            detailPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(secondInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(firstInput)).EndInit();
            headerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(maxSecondInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(maxFirstInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(stepUpDown)).EndInit();
            ResumeLayout(false);
        }
    }
}
