/*
 * Turns a flat list of OS feature records into a tree: records whose parent ID is 0 become roots,
 * and each record's OSFeatures is filled recursively with the records whose parent ID equals its
 * FeatureID.
 */
using System.Collections.Generic;
using System.Linq;
using Bradefen.Data.WebServices.Monitoring;


namespace DocuBoard.BL.ServerFeature
{
    public static class ServerFeatureExtension
    {
        public static IList<AssetManagementOSFeatureDTO> BuildTree(this IEnumerable<AssetManagementOSFeatureDTO> source)
        {
            var groups = source.GroupBy(i => i.FeatureParentID);

            // Only a parent key of exactly 0 marks a root. With no such records, the result is
            // empty and no record's OSFeatures is set.
            var roots = ((IEnumerable<AssetManagementOSFeatureDTO>)groups.FirstOrDefault(g => g.Key == 0)
                         ?? Enumerable.Empty<AssetManagementOSFeatureDTO>()).ToList();

            if (roots.Count > 0)
            {
                // Null and non-positive parent keys fail this test, so those records are never
                // attached anywhere.
                var dict = groups.Where(g => g.Key > 0).ToDictionary(g => g.Key, g => g.ToList());
                for (var i = 0; i < roots.Count; i++)
                {
                    AddChildren(roots[i], dict);
                }
            }

            return roots;
        }

        private static void AddChildren(AssetManagementOSFeatureDTO node,
            IDictionary<int?, List<AssetManagementOSFeatureDTO>> source)
        {
            if (source.ContainsKey(node.FeatureID))
            {
                node.OSFeatures = source[node.FeatureID].ToArray();
                for (var i = 0; i < node.OSFeatures.Count; i++)
                {
                    AddChildren(node.OSFeatures[i], source);
                }
            }
            else
            {
                // Leaves get an empty array rather than null.
                node.OSFeatures = new List<AssetManagementOSFeatureDTO>().ToArray();
            }
        }
    }
}
