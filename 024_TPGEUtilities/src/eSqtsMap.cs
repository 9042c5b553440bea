namespace TPGEUtilities
{
    public enum eSqtsMap
    {
        /// <summary>
        /// Values are positional, from EvenPos = 0 to Target = 7.
        /// </summary>
        EvenPos, OddPos, Ident, Velocity, AS, DF11, AOS, Target
    }
}
