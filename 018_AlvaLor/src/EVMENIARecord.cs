/*
 * A bordered user control showing a caption label, a Record picture box, a Pause picture box and a
 * flat action button. Clicks on the two picture boxes are forwarded to the host as custom events,
 * each carrying the control itself so that one handler can serve several instances. The class
 * never changes the controls' images or enabled state after construction; the host does that
 * through the public fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaLor
{
	// User control with a caption and record / pause picture buttons.

	//		Place the following event handlers after the component is instantiated: 
	//      this . evmeNiaRecord . EventRecordOnClick += new cmdRecord_OnClick ( evmeNiaRecord_RecordClick );
	//      this . evmeNiaRecord . EventStopOnClick += new cmdStop_OnClick ( evmeNiaRecord_StopClick );
	public delegate void cmdRecord_OnClick ( object sender , EventArgs e , AlvaLor . TPGERecord evmeNiaRecord );
	/// <summary>
	/// Both delegates add a third argument, the TPGERecord that raised the click, because sender is
	/// the clicked PictureBox, not the user control.
	/// </summary>
	public delegate void cmdStop_OnClick ( object sender , EventArgs e , AlvaLor . TPGERecord evmeNiaRecord );

	public class TPGERecord : System . Windows . Forms . UserControl
	{
		/// <summary>
		/// Each event is null until the host subscribes, so subscription must happen after
		/// construction and before the user clicks.
		/// </summary>
		public event cmdRecord_OnClick EventRecordOnClick;
		public event cmdStop_OnClick EventStopOnClick;

		public TPGERecord ( )
		{
			InitializeComponent ( );
		}
		
		// This function raises the event that routes a point to form where the component is initialized. Without the event the component would know nothing about the instance in which it is running.
		private void cmdRecord_Click ( object sender , EventArgs e )
		{
			// Without a subscriber the click is silently ignored rather than throwing a
			// NullReferenceException.
			if ( EventRecordOnClick != null )
				EventRecordOnClick ( sender , e , this );
		}

		// This function raises the event that routes a point to form where the component is initialized. Without the event the component would know nothing about the instance in which it is running.
		private void cmdStop_Click ( object sender , EventArgs e )
		{
			if ( EventStopOnClick != null )
				EventStopOnClick ( sender , e , this );
		}

		/// <summary>
		/// The components container owns only the ToolTip; child controls are disposed by the base
		/// class through the Controls collection.
		/// </summary>
		protected override void Dispose ( bool disposing )
		{
			if ( disposing && components != null ) 
				components . Dispose ( );
			base . Dispose ( disposing );
		}

		private void InitializeComponent ( )
		{
			// The container must exist before the ToolTip is created so the ToolTip is registered
			// with it and released in Dispose.
			this . components = new System . ComponentModel . Container ( );
			this . cmdStop = new System . Windows . Forms . PictureBox ( );
			this . cmdRecord = new System . Windows . Forms . PictureBox ( );
			this . ControlName = new System . Windows . Forms . Label ( );
			this . cmdAction = new System . Windows . Forms . Button ( );
			this . toolTipRecord = new System . Windows . Forms . ToolTip ( this . components );
			( ( System . ComponentModel . ISupportInitialize ) ( this . cmdStop ) ) . BeginInit ( );
			( ( System . ComponentModel . ISupportInitialize ) ( this . cmdRecord ) ) . BeginInit ( );
			// Layout is suspended while properties are set and resumed at the end, so the control
			// lays out once instead of after every change.
			this . SuspendLayout ( );
			
			// Pause starts disabled with its disabled image; a disabled PictureBox receives no
			// clicks, so EventStopOnClick cannot fire until the host enables cmdStop.
			this . cmdStop . Enabled = false;
			this . cmdStop . Image = global::AlvaLor . Properties . Resources . Stop_Disabled;
			this . cmdStop . Location = new System . Drawing . Point ( 82 , 44 );
			this . cmdStop . Name = "cmdStop";
			this . cmdStop . Size = new System . Drawing . Size ( 32 , 32 );
			// AutoSize makes the box take the image's own size, overriding the 32 by 32 set above.
			this . cmdStop . SizeMode = System . Windows . Forms . PictureBoxSizeMode . AutoSize;
			this . cmdStop . TabIndex = 2;
			this . cmdStop . TabStop = false;
			this . toolTipRecord . SetToolTip ( this . cmdStop , "Pause" );
			this . cmdStop . Click += new System . EventHandler ( this . cmdStop_Click );
			this . cmdRecord . Image = global::AlvaLor . Properties . Resources . Record_Hot;
			this . cmdRecord . Location = new System . Drawing . Point ( 26 , 44 );
			this . cmdRecord . Name = "cmdRecord";
			this . cmdRecord . Size = new System . Drawing . Size ( 32 , 32 );
			this . cmdRecord . SizeMode = System . Windows . Forms . PictureBoxSizeMode . AutoSize;
			this . cmdRecord . TabIndex = 1;
			this . cmdRecord . TabStop = false;
			this . toolTipRecord . SetToolTip ( this . cmdRecord , "Record" );
			this . cmdRecord . Click += new System . EventHandler ( this . cmdRecord_Click );
			this . ControlName . AutoSize = true;
			this . ControlName . Font = new System . Drawing . Font ( "Tahoma" , 9F , System . Drawing . FontStyle . Regular , System . Drawing . GraphicsUnit . Point , 0);
			this . ControlName . Location = new System . Drawing . Point ( 14 , 10 );
			this . ControlName . Name = "ControlName";
			this . ControlName . Size = new System . Drawing . Size ( 81 , 14 );
			this . ControlName . TabIndex = 0;
			this . ControlName . Text = "Control Name";
			// The action button starts disabled, has no text and no Click handler here, so it
			// stays inert until the host configures it.
			this . cmdAction . BackColor = System . Drawing . Color . Transparent;
			this . cmdAction . Enabled = false;
			this . cmdAction . FlatAppearance . BorderSize = 0;
			this . cmdAction . FlatStyle = System . Windows . Forms . FlatStyle . Flat;
			this . cmdAction . Location = new System . Drawing . Point ( 11 , 80 );
			this . cmdAction . Name = "cmdAction";
			this . cmdAction . Size = new System . Drawing . Size ( 124 , 29 );
			this . cmdAction . TabIndex = 1;			
			this . cmdAction . UseVisualStyleBackColor = false;	
						
			// With font scaling, a runtime font whose average character measures 8.75 by 17.5
			// instead of 7 by 14 gives a factor of 1.25, so the 148 by 113 control grows to 185 by
			// 141.
			this . AutoScaleDimensions = new System . Drawing . SizeF ( 7F , 14F );
			this . AutoScaleMode = System . Windows . Forms . AutoScaleMode . Font;
			this . BorderStyle = System . Windows . Forms . BorderStyle . FixedSingle;
			this . Controls . Add ( this . cmdAction );
			this . Controls . Add ( this . ControlName );
			this . Controls . Add ( this . cmdRecord );
			this . Controls . Add ( this . cmdStop );
			this . Font = new System . Drawing . Font ( "Tahoma" , 9F , System . Drawing . FontStyle . Regular , System . Drawing . GraphicsUnit . Point , 0);
			this . Name = "EVMENIARecord";
			this . Size = new System . Drawing . Size ( 148 , 113 );
			( ( System . ComponentModel . ISupportInitialize ) ( this . cmdStop ) ) . EndInit ( );
			( ( System . ComponentModel . ISupportInitialize ) ( this . cmdRecord ) ) . EndInit ( );
			this . ResumeLayout ( false );
			this . PerformLayout ( );
		}

		/// <summary>
		/// These public fields are the host's only way to change the caption, images and enabled
		/// state.
		/// </summary>
		public Label ControlName;
		public PictureBox cmdRecord;
		public PictureBox cmdStop;
		public Button cmdAction;
		private System . ComponentModel . IContainer components;
		/// <summary>
		/// The tooltip only holds the Record and Pause hover texts set above.
		/// </summary>
		ToolTip toolTipRecord;
	}
}
