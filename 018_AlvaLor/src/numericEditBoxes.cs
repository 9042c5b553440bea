/*
 * Declares the callback types for numeric-entry controls. Each delegate fixes the parameter list a
 * handler must have. Most take a sender and the NationalInstruments.UI after-change argument
 * object. A few take a plain EventArgs, for enabled-state or value-changed notifications. One adds
 * a third parameter, so it cannot be the type of a standard control event. Every delegate returns
 * void and is its own type, even where two signatures match exactly. An event declared with one of
 * these types accepts only that type, or a method group whose parameters match it.
 */
using System;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;


namespace AlvaLor
{
    /// <summary>
    /// AfterChangeNumericValueEventArgs is the library's argument type for the notification raised
    /// after a numeric control's value has changed. By the time a handler of this shape runs, the
    /// control already holds the new value. The void return gives the handler no way to reject the
    /// change. Any correction must set the value again, which can raise the same notification once
    /// more.
    /// </summary>
    public delegate void numSignalFreq_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    /// <summary>
    /// Same parameter list as the delegate above, yet a separate type. Method-group subscriptions
    /// such as "+= Handler" compile against either. A variable or parameter typed as one delegate
    /// cannot be assigned an instance of the other without wrapping it in a new delegate.
    /// </summary>
    public delegate void numPortFreq_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    /// <summary>
    /// A plain EventArgs carries no data, so a handler of this shape learns nothing from its
    /// arguments. It must read the current enabled state from the sender, cast to the control type
    /// it expects. The cast fails if the event is raised with another kind of object as sender.
    /// </summary>
    public delegate void numSignalFreq_OnEnabledChanged(object sender, EventArgs e);

    /// <summary>
    /// This delegate and the next share a name prefix but differ in argument type. A handler for
    /// the enabled-state change cannot be reused for the value change, or the reverse, without a
    /// second method or a lambda that drops the unneeded argument.
    /// </summary>
    public delegate void numSignalPower_OnEnabledChanged(object sender, EventArgs e);
    /// <summary>
    /// When an event of this type has several subscribers, invoking it calls them in the order they
    /// were added. An exception thrown by one handler stops the later ones from running for that
    /// change.
    /// </summary>
    public delegate void numSignalPower_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    /// <summary>
    /// Same shape as the other enabled-state delegates. Raising code should test the event for
    /// null, or use "?.Invoke", because invoking a delegate with no subscribers throws
    /// NullReferenceException.
    /// </summary>
    public delegate void numSignalPhase_OnEnabledChanged(object sender, EventArgs e);
    /// <summary>
    /// Pairs with the enabled-state delegate just above, following the same split as the two before
    /// it.
    /// </summary>
    public delegate void numSignalPhase_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    /// <summary>
    /// Renaming or removing any delegate here breaks every event and field declared with it.
    /// Method-group subscriptions do not name the delegate, so they keep compiling if an event's
    /// type is switched to another delegate with the same parameters.
    /// </summary>
    public delegate void numPulsePwr_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
	/// <summary>
	/// This name lacks the "On" before the suffix that its neighbours use. Code that refers to the
	/// type must use this exact spelling.
	/// </summary>
	public delegate void numPulseLevel_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

	/// <summary>
	/// Same shape as the after-change delegates above. The sender is typed as object, so a handler
	/// needing control-specific members must cast it.
	/// </summary>
	public delegate void numPhase_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numPhaseAmplitude_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    /// <summary>
    /// Same shape as the other after-change delegates.
    /// </summary>
    public delegate void numStatic_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    /// <summary>
    /// This is the first of the delegates with the numSce prefix. The rest appear further down, and
    /// all share the after-change parameter list.
    /// </summary>
    public delegate void numSceFreq_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    

    /// <summary>
    /// The numST delegates from here down to the DO260 pair all share one signature. First-bit and
    /// last-bit names come in separate types. A handler that must see both values of a pair
    /// therefore needs a subscription on each event, or must read the other control itself.
    /// </summary>
    public delegate void numSTDeltaAmplitude_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
	

    public delegate void numSTPulseWidth_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

	

    public delegate void numSTPulseDelay_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);


	

    /// <summary>
    /// This is the first of three FirstBit/LastBit pairs of types, one for each name stem that
    /// follows.
    /// </summary>
    public delegate void numSTEnergyFirstBit_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
	
    public delegate void numSTEnergyLastBit_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);


    public delegate void numSTPVEnergyFirstBit_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
	
    public delegate void numSTPVEnergyLastBit_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);


    public delegate void numSTPVNoEnergyFirstBit_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numSTPVNoEnergyLastBit_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);


    /// <summary>
    /// This pair has a shape identical to its neighbours. Only the type name tells the events apart
    /// at compile time.
    /// </summary>
    public delegate void numSTConfEnergyChip_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numSTConfBadChip_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);


    /// <summary>
    /// The DO260 delegates, this pair and the BadChips pair below, close the numST block with the
    /// same after-change shape.
    /// </summary>
    public delegate void numSTDO260PPos_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
	
    public delegate void numSTDO260PWidth_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    
    public delegate void numSTDO260BadChipsFirstBit_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
	
    public delegate void numSTDO260BadChipsLastBit_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);


    /// <summary>
    /// These resume the numSce prefix begun earlier. They continue through numScePWidth, with one
    /// after-change shape for each.
    /// </summary>
    public delegate void numSceIQFilter_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);


    public delegate void numSceModFreq_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    

    public delegate void numSceHSpacing_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);


    public delegate void numScePPower_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    

    public delegate void numScePWidth_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
	

    /// <summary>
    /// Same shape as the other after-change delegates.
    /// </summary>
    public delegate void numNSVelocity_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
	


    /// <summary>
    /// The numSelect delegates come in two runs, this pair and the block below. All use the
    /// after-change arguments, so each handler sees a value the control has already taken.
    /// </summary>
    public delegate void numSelectAltitudeUAT_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
	
    public delegate void numSelectAltitude_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);


    public delegate void numPowerReply_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);


    public delegate void numRegisterNumber_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);


    /// <summary>
    /// This run covers power, vertical speed, longitude, latitude, velocity and track, one separate
    /// type each.
    /// </summary>
    public delegate void numSelectUATPower_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numSelectVerticalSpeed_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numSelectLongitude_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numSelectLatitude_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numSelectVelocity_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numSelectTrack_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    /// <summary>
    /// These two numRTCA types share the after-change signature.
    /// </summary>
    public delegate void numRTCAOwnSource_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numRTCALongTimeNoSee_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);



    /// <summary>
    /// A ValueChanged-style delegate with plain EventArgs. Unlike the after-change delegates, it
    /// passes no previous value. A handler that needs the earlier value must have stored it itself.
    /// </summary>
    public delegate void numSurfaceType_OnValueChanged(object sender, EventArgs e);

    /// <summary>
    /// From here down to numTPPort the declarations are all after-change delegates, except
    /// numSPathLoss with its extra parameter and numPosType with plain EventArgs.
    /// </summary>
    public delegate void numSpeed_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    /// <summary>
    /// Same shape as the other after-change delegates.
    /// </summary>
    public delegate void numS1030BPeriod_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numRange_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    /// <summary>
    /// These five numPWP and numPSP delegates are separate types with one shared signature.
    /// </summary>
    public delegate void numPWP1_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numPWP2_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numPWP3_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numPSP1P2_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numPSP1P3_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numPRF_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    /// <summary>
    /// The numPos delegates here share the after-change shape.
    /// </summary>
    public delegate void numPosTime_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numPosSS_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numPosSAF_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numPosNICB_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numPReply_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numPower_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numPIREPSubType_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);


    public delegate void numOwnSource_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numOffset_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numNICSD_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    /// <summary>
    /// This is the numModeS block, running through numModeSPower. Every member has the same
    /// parameter list, so one method can serve as the handler for all of them through method-group
    /// conversion.
    /// </summary>
    public delegate void numModeSUF_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeSTBTime_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeSTBPwrDev_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeSBDS_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeSAQ_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeSAddress_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeSRL_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeSPSP1SPR_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeSPSP1P6_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeSPSP1P2_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeSPRF_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeSPWP2_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeSPWP1_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeSPWEndP6_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeSPower_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    /// <summary>
    /// The numModeCAllCall block has twelve types. It holds TBTime, TBPwrDev, SLSPwrDev, PWP1 to
    /// PWP4, PSP1P2, PSP1P3, PSP3P4, Power and PRF.
    /// </summary>
    public delegate void numModeCAllCallTBTime_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeCAllCallTBPwrDev_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeCAllCallSLSPwrDev_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeCAllCallPWP4_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeCAllCallPWP3_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeCAllCallPWP2_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeCAllCallPWP1_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeCAllCallPSP3P4_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeCAllCallPSP1P3_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeCAllCallPSP1P2_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeCAllCallPower_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeCAllCallPRF_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    /// <summary>
    /// The numModeAMSAllCall block mirrors the twelve suffixes of the numModeCAllCall block one for
    /// one.
    /// </summary>
    public delegate void numModeAMSAllCallTBTime_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeAMSAllCallTBPwrDev_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeAMSAllCallSLSPwrDev_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeAMSAllCallPWP4_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeAMSAllCallPWP3_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeAMSAllCallPWP2_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeAMSAllCallPWP1_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeAMSAllCallPSP3P4_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeAMSAllCallPSP1P3_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeAMSAllCallPSP1P2_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeAMSAllCallPower_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeAMSAllCallPRF_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    /// <summary>
    /// The numModeCMSAllCall block also has the same twelve suffixes, with one distinct type for
    /// each.
    /// </summary>
    public delegate void numModeCMSAllCallTBTime_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeCMSAllCallTBPwrDev_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeCMSAllCallSLSPwrDev_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeCMSAllCallPWP4_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeCMSAllCallPWP3_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeCMSAllCallPWP2_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeCMSAllCallPWP1_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeCMSAllCallPSP3P4_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeCMSAllCallPSP1P3_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeCMSAllCallPSP1P2_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeCMSAllCallPower_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeCMSAllCallPRF_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    /// <summary>
    /// The numModeC block has ten types. It has no PWP4 or PSP3P4 counterpart, unlike the three
    /// AllCall blocks. Code written to loop over all four blocks by suffix must allow for these two
    /// gaps.
    /// </summary>
    public delegate void numModeCTBTime_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeCTBPwrDev_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeCSLSPwrDev_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeCPWP3_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeCPWP2_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeCPWP1_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeCPSP1P3_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeCPSP1P2_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeCPower_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeCPRF_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    /// <summary>
    /// These two single-letter-suffix delegates share the after-change signature with everything
    /// around them.
    /// </summary>
    public delegate void numModeAC_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numModeAD_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numSecs_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    /// <summary>
    /// Same shape as the other after-change delegates.
    /// </summary>
    public delegate void numTLMG_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numTGPort_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);


    public delegate void numTEPS_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numTBPS_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    /// <summary>
    /// The extra ePELRIZAPathLossDisplayTable parameter means no control event can be declared with
    /// this type directly. Code must handle the control's own after-change event and then invoke
    /// this delegate, passing the table reference as the third argument. The method bound to it
    /// must accept all three parameters in this order.
    /// </summary>
    public delegate void numSPathLoss_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e, ePELRIZAPathLossDisplayTable reference);

    /// <summary>
    /// Same shape as the other after-change delegates.
    /// </summary>
    public delegate void numRadialRate_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numP4PwrDev_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    /// <summary>
    /// The Stop and Start delegates are separate types. A handler on one does not fire when the
    /// other control changes.
    /// </summary>
    public delegate void numStop_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numStart_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    /// <summary>
    /// These channel, spacing and slot delegates share the after-change shape.
    /// </summary>
    public delegate void numStaticChannel_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numDynamicChannel_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numSquittersSpacing_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numSpacingChannel_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numSlotId_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numSVT_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numSVDI_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    /// <summary>
    /// Same shape as the other after-change delegates.
    /// </summary>
    public delegate void numOSAtTime_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numRStop_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);


    public delegate void numRPAtTime_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    /// <summary>
    /// The numRPW block covers range, altitude, bearing, longitude and latitude. Each is its own
    /// type with the shared after-change signature.
    /// </summary>
    public delegate void numRPWRange_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numRPWAltitude_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numRPWBearing_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numRPWLongitude_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numRPWLatitude_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    /// <summary>
    /// The numTA block runs through numTAPP, with one after-change type for each suffix.
    /// </summary>
    public delegate void numTADR_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numTAT_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numTAHM_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numTAEG_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numTACap_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numTAPP_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    /// <summary>
    /// The numSMLat block runs down to numSMLatBPhase, and every member has the same parameter
    /// list. Doublet names come in pairs, one type without the Sp suffix and one with it.
    /// </summary>
    public delegate void numSMLatNTx_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numSMLatMiss_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numSMLatHit_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numSMLatFramePeriod_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numSMLatDoubletsAASp_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numSMLatDoubletsAA_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numSMLatDoubletsACSp_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numSMLatDoubletsAC_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numSMLatMsgsSpacing_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numSMLatModeS_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numSMLatModeC_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numSMLatModeA_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numSMLatBTime_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numSMLatBAAOrig_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numSMLatBPwrLvl_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numSMLatBPhase_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    /// <summary>
    /// Same shape as the other after-change delegates.
    /// </summary>
    public delegate void numSFruitDF17_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);







    /// <summary>
    /// Same shape as the other after-change delegates.
    /// </summary>
    public delegate void numSelectRange_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numSending_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numSQuantity_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numRunTime_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    /// <summary>
    /// Same shape as the other after-change delegates.
    /// </summary>
    public delegate void numReplyCriteria2_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numSSSubType_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numOModeSAA_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    /// <summary>
    /// Like numSurfaceType_OnValueChanged, this takes plain EventArgs. A handler must read the new
    /// value from the sender, and has no earlier value unless it kept one.
    /// </summary>
    public delegate void numPosType_OnValueChanged(object sender, EventArgs e);

    /// <summary>
    /// These power and pulse delegates return to the after-change shape.
    /// </summary>
    public delegate void numPowerSquitter_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numPulsePos_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numPulseWidth_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numPwrLvl_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numSLSPwrDev_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numSelectPhase_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numSelectPowerSquitter_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    /// <summary>
    /// The sweep delegates are separate types with the shared after-change signature.
    /// </summary>
    public delegate void numSweepInterval_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numSweepRate_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numTAltitude_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    /// <summary>
    /// Same shape as the other after-change delegates.
    /// </summary>
    public delegate void numTBCF_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numTBPwrDev_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numTBTime_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numTCASPulseWidth_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numTCMC_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numTCPFormat_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    /// <summary>
    /// The numTH block is four types with an identical signature.
    /// </summary>
    public delegate void numTHDASI_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numTHMI_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numTHTA_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numTHTI_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    /// <summary>
    /// The numT delegates through to the end of the namespace all use the after-change parameter
    /// list.
    /// </summary>
    public delegate void numTISBID_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numTMCPMB_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numTNACP_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public delegate void numTNICB_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    /// <summary>
    /// This is the last declaration in the namespace, with the same after-change shape as its
    /// neighbours.
    /// </summary>
    public delegate void numTPPort_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
}
