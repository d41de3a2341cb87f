using System;
using System.Collections.Generic;

namespace DocuBoard.WPF.Views.WinUpdates.Views.Tabs.UpdateReportOverview
{
    /// <summary>
    /// The KB articles of one operating system found for a policy's update, with the expanded state
    /// of its nodes (Children, keyed by node content).
    /// </summary>
    public class KbArticleModel
    {
        public KbArticleModel(string kbArticles, string operatingSystem, bool isExpanded, DateTime? lastUpdated)
        {
            KbArticles = kbArticles;
            OperatingSystem = operatingSystem;
            IsExpanded = isExpanded;
            LastUpdated = lastUpdated;
            Children = new Dictionary<string, bool>();
        }

        public string KbArticles { get; }

        public string OperatingSystem { get; }

        public bool IsExpanded { get; set; }

        public DateTime? LastUpdated { get; }

        public Dictionary<string, bool> Children { get; set; }
    }
}
