namespace TPGEUtilities
{
    public enum eASSubtype
    {
        /// <summary>
        /// Declared first, so it has value 0 and is what an unset field of this type holds.
        /// </summary>
        NoInfo,
        /// <summary>
        /// Emergency Priority Status
        /// </summary>
        EPS,
        /// <summary>
        /// Resolution Advisory
        /// </summary>
        RA,
        /// <summary>
        /// Collision Avoidance System
        /// </summary>
        CAS,
        /// <summary>
        /// UAS Reply
        /// </summary>
        UASRPAS
    }
}
