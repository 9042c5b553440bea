/*
 * Defines the shared numeric codes of the RGS2000 program: a waypoint limit, command codes
 * numbered 1 to 58, and two separate field-code sets for SDB and ITS blocks, each restarting at 1.
 * It also holds small enums for command groups, measurement modes, antennas, reply quadrants and
 * reply criteria defaults. Everything is a compile-time constant, so no state is shared and no
 * call order applies. The three code sets overlap in value, so a number only has meaning together
 * with the set it belongs to.
 */
namespace RGS2000
{
   /// <summary>
   /// Holds only const fields, and C# copies const values into calling code at compile time, so
   /// changing one requires rebuilding every assembly that uses it.
   /// </summary>
   public static class constGlobal
   {
      /// <summary>
      /// The waypoint limit is held as a short; 1024 is far below short's 32767 maximum, so it
      /// widens to int or fits a 16-bit field without loss.
      /// </summary>
      public const short max_no_waypoints = 1024;

      /// <summary>
      /// Command codes run without gaps from go_active = 1 to send_frequency_composites = 58, so a
      /// new command takes 59; reusing a value would make two commands indistinguishable.
      /// </summary>
      public const uint go_active = 1;
      public const uint channel_a_freq = 2;
      public const uint channel_b_freq = 3;
      public const uint channel_c_freq = 4;
      public const uint compile_scenario_data = 5;
      /// <summary>
      /// Squitter on and off are two separate codes, 6 and 7, not one code with a flag.
      /// </summary>
      public const uint canned_mode_s_squitter_on = 6;
      public const uint canned_mode_s_squitter_off = 7;
      /// <summary>
      /// The six crystal frequency codes run channels a, b, c with suffix 1 (8 to 10), then a, b, c
      /// again with suffix 2 (11 to 13).
      /// </summary>
      public const uint crystal_freq_a_1 = 8;
      public const uint crystal_freq_b_1 = 9;
      public const uint crystal_freq_c_1 = 10;
      public const uint crystal_freq_a_2 = 11;
      public const uint crystal_freq_b_2 = 12;
      public const uint crystal_freq_c_2 = 13;
      public const uint end_data_logging = 14;
      public const uint reset = 15;
      public const uint standby = 16;
      public const uint fruit_a = 17;
      public const uint fruit_b = 18;
      public const uint fruit_c = 19;
      public const uint scenario_data_block = 20;
      public const uint start_data_logging = 21;
      public const uint template_data_block = 22;
      public const uint variable_amplitude_data_block = 23;
      public const uint send_status_command = 24;
      public const uint uut_oem = 25;
      public const uint send_data_log_buffer = 26;
      public const uint send_scenario_clock = 27;
      public const uint enable_front_panel_display = 28;
      public const uint blank_front_panel_display = 29;
      public const uint mode_s_only_data_logging = 30;
      public const uint mode_s_c_data_logging = 31;
      public const uint system_mode = 32;
      public const uint system_page = 33;
      public const uint software_ver_channel_a_tx = 34;
      public const uint software_ver_channel_b_tx = 35;
      public const uint software_ver_channel_c_tx = 36;
      public const uint software_ver_channel_rx = 37;
      public const uint software_ver_measurement = 38;
      public const uint channel_a_rise_fall_time = 39;
      public const uint channel_b_rise_fall_time = 40;
      public const uint channel_c_rise_fall_time = 41;
      /// <summary>
      /// Only channel C has a separate set code (42) beside its rise/fall code (41); channels A and
      /// B have just 39 and 40.
      /// </summary>
      public const uint set_channel_c_rise_fall_time = 42;
      public const uint send_fault_type = 43;
      public const uint interrogation_select = 44;
      public const uint send_relative_phase = 45;
      public const uint send_freq_error = 46;
      public const uint send_pulse_amplitude = 47;
      public const uint send_pulse_spacing = 48;
      public const uint send_pulse_width = 49;
      public const uint send_pulse_rise = 50;
      public const uint send_pulse_fall = 51;
      public const uint lower_sweep_frequency = 52;
      public const uint upper_sweep_frequency = 53;
      public const uint send_minimum_power = 54;
      public const uint send_maximum_power = 55;
      public const uint send_phase_reversal_width = 56;
      public const uint send_phase_reversal_position = 57;
      public const uint send_frequency_composites = 58;

      // SDB definitions

      public const uint sdb_a_channel = 1;
      /// <summary>
      /// SDB field codes restart at 1 with sdb_a_channel, so sdb_b_intruder_no equals
      /// channel_a_freq (2); the letters run a to x and then z for the end block (25), with no y.
      /// </summary>
      public const uint sdb_b_intruder_no = 2;
      public const uint sdb_c_reply_type = 3;
      public const uint sdb_d_time = 4;
      public const uint sdb_e_range = 5;
      public const uint sdb_f_bearing = 6;
      public const uint sdb_g_altitude = 7;
      public const uint sdb_h_mode_s_address = 8;
      public const uint sdb_i_reply_criteria = 9;
      public const uint sdb_j_reply_criteria_2 = 10;
      public const uint sdb_k_mode_s_reply_probability = 11;
      public const uint sdb_l_mode_s_squitter_probability = 12;
      public const uint sdb_m_aquisition = 13;
      public const uint sdb_n_track = 14;
      public const uint sdb_o_coordination_reply = 15;
      public const uint sdb_p_short_reply = 16;
      public const uint sdb_q_long_reply = 17;
      public const uint sdb_r_no_aq_reply = 18;
      public const uint sdb_s_no_trk_reply = 19;
      public const uint sdb_t_no_coord_reply = 20;
      public const uint sdb_u_eec_code = 21;
      public const uint sdb_v_reply_power = 22;
      public const uint sdb_w_range_by_time_delay = 23;
      public const uint sdb_x_range = 24;
      public const uint sdb_z_end_scenario_block = 25;

      // ITS definitions

      public const uint its_a_type = 1;
      /// <summary>
      /// ITS codes also restart at 1, so its_b_mode_s_address (2) equals sdb_b_intruder_no, and
      /// its_z_terminator (8) follows its_g_pulse_select directly.
      /// </summary>
      public const uint its_b_mode_s_address = 2;
      public const uint its_c_whisper_shout_level = 3;
      public const uint its_d_port_number = 4;
      public const uint its_e_phase_reversal_number = 5;
      public const uint its_f_top_bottom_select = 6;
      public const uint its_g_pulse_select = 7;
      public const uint its_z_terminator = 8;


    }

   public enum eCommandGroup
   {
      /// <summary>
      /// HW_SCENARIO_GENERIC shares this value 0, so the two compare equal and ToString on 0 may
      /// print either name; SDB through VDB then take 1 to 4.
      /// </summary>
      None = 0,
      /// <summary>
      /// The kernel's name for the same state at start: plain commands, no block open.
      /// </summary>
      HW_SCENARIO_GENERIC = None,
      SDB,
      ITS,
      TDB,
      VDB
   };

   /// <summary>
   /// Measurement mode kept in measurement_settings.mode, one per ITS type in eRGSITSType order.
   /// </summary>
   public enum measurementmode
   {
      /// <summary>
      /// The nine modes take the values 0 to 8 in listed order, so reordering them changes the
      /// meaning of any stored mode.
      /// </summary>
      T_INTERROGATION_ONLY, T_WITH_REPLIES, R_STRENGTH, R_PRESENCE, R_INTERROGATION_ONLY,
      R_WITH_REPLIES, T_PRECISION, F_DATA, R_PRECISION
   };

   /// <summary>
   /// Reply antenna as the kernel numbers it (eReplyAntenna): 0 bottom, 1 top, 3 both. The ITS
   /// antenna select takes T for the main (top) antenna and B for the other.
   /// </summary>
   public enum antennaID
   {
      /// <summary>
      /// ELEV and MAIN are aliases equal to ANT1 (0) and ANT2 (1), so a switch cannot list an alias
      /// and its original as separate cases, and ToString may return either name.
      /// </summary>
      ANT1 = 0, ANT2 = 1, BOTH = 3, ELEV = ANT1, MAIN = ANT2
   };

   /// <summary>
   /// Reply quadrant, one per bit 0 to 3 of reply criteria 1; ALL (4) is the kernel's any quadrant.
   /// </summary>
   public enum AzimuthQuadrants
   {
      /// <summary>
      /// LEFT_FORWARD to LEFT_AFT are 0 to 3 and act as bit positions: RIGHT_AFT is 2, giving mask
      /// 1 &lt;&lt; 2 = 4. ALL is 4, which as a shift would give 16, outside bits 0 to 3.
      /// </summary>
      LEFT_FORWARD, RIGHT_FORWARD, RIGHT_AFT, LEFT_AFT, ALL
   };

   /// <summary>
   /// Reply criteria 1 of a fresh waypoint.
   /// </summary>
   public enum replycriteria
   {
      /// <summary>
      /// 0x40 is 64, with only bit 6 set, so the quadrant bits 0 to 3 and bit 9 all start clear.
      /// </summary>
      DEFAULT = 0x40
   };

   /// <summary>
   /// Bit 9 of reply criteria 1: clear, the intruder replies to all interrogations.
   /// </summary>
   public enum replyoptions
   {
      /// <summary>
      /// Because REPLYTOALL is 0, OR-ing it into the criteria changes nothing; replying to all
      /// comes from clearing bit 9, mask 0x200.
      /// </summary>
      REPLYTOALL = 0
   };
}
