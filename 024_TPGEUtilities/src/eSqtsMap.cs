namespace TPGEUtilities
{
    public enum eSqtsMap
    {
        /// <summary>
        /// Values are positional, from EvenPos = 0 to Target = 7.
        /// </summary>
        EvenPos, OddPos, Ident, Velocity, AS, DF11, AOS, Target,
        // the front end's names for the squitter kinds
        CSQTs_APos, CSQTs_ACOP, CSQTs_TGt, CSQTs_SPos, CSQTs_Vel, CSQTs_IDENTIFICATION, CSQTs_ACSTS,
        CSQTs_SQT11
    }
}
