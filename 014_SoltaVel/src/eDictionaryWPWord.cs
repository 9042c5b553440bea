/*
 * Declares a second enumeration of keys whose implicit values run upward from 0 in declaration
 * order.
 */
namespace SoltaVel
{
    public enum eDictionaryWPWord
    {
        m_status,
        m_df0_11,
        m_df4_5,
        m_altitude,
        m_probab,
        m_id,
        m_bds05,
        m_bds09,
        m_identsqt,
        m_ffs_nav,
        m_ffs_mant,
        m_bds06,
        m_range,
        m_azimuth,
        m_txctrl,
        m_pwr,
        m_rfSw,
        m_ws,
        m_quadrant,
        m_altreporting,
        m_txchannelmc,
        m_mcantenna,
        m_replycriteria,
        m_msreplycriteria,
        m_replycriteriaII,
        m_vtactive,
        m_vtspec,
        m_sqtFlgs,
        m_aqreply,
        m_tkreply,
        /// <summary>
        /// Last of 31 members, so its value is 30; inserting a member earlier changes it.
        /// </summary>
        m_coordreply
    }
}
