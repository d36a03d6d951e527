/*
 * Holds settings for one job and its named parameters. A new job starts enabled, with id 0,
 * priority 9, an empty name and no parameters.
 */
using System.Collections.Generic;


namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class TrainJobItem
    {
        internal int Id { get; set; }

        internal bool Enable { get; set; }

        internal bool ContinueWithTargetEntity { get; set; }

        internal string Name { get; set; }

        internal int Priority { get; set; }

        /// <summary>
        /// Starts as an empty list, so callers can add to it without a null check.
        /// </summary>
        internal List<TrainJobParam> Parameters { get; set; }

        public TrainJobItem()
        {
            Id = 0;
            Enable = true;
            ContinueWithTargetEntity = false;
            Priority = 9;
            Name = string.Empty;
            Parameters = new List<TrainJobParam>();
        }
    }

    /// <summary>
    /// One job parameter with a name, description and value text.
    /// </summary>
    internal class TrainJobParam
    {
        internal string Name { get; set; }

        internal string Description { get; set; }

        internal string Value { get; set; }

        internal bool BaseParameter  { get; set; }

        /// <summary>
        /// baseParameter is false unless passed, so only callers that pass true mark a parameter as
        /// base.
        /// </summary>
        public TrainJobParam(string name, string description, string value, bool baseParameter = false)
        {
            Description = description;
            Name = name;
            Value = value;
            BaseParameter = baseParameter;
        }
    }
}
