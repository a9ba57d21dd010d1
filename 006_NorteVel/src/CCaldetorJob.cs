namespace NorteVel
{
    /// <summary>
    /// Declares no members; job reading lives in ReadCaldetorJob.
    /// </summary>
    class CCaldetorJob
    {
    }
}
