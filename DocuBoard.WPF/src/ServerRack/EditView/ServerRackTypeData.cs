/*
 * Holds two static lookup tables keyed by rack type: one gives the image resource URI for each
 * type, the other its number of slots. The static constructor creates and fills both dictionaries
 * before any member of the class is first used. Callers therefore never see them empty unless they
 * replace them through the public setters. Both tables list the same eighteen types, so a type
 * found in one is also found in the other.
 */
using System;
using System.Collections.Generic;
using Bradefen.Interfaces.ServerRack;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.ServerRack.EditView
{
    public static class ServerRackTypeData
    {
        /// <summary>
        /// Indexing with a rack type that has no entry throws KeyNotFoundException; TryGetValue
        /// avoids that.
        /// </summary>
        public static Dictionary<ServerRackTypes, Uri> RackTypes { get; set; }

        /// <summary>
        /// The slot count matches the number in the type name; for example, Rack42 gives 42.
        /// </summary>
        public static Dictionary<ServerRackTypes, int> RackSlots { get; set; }

        static ServerRackTypeData()
        {
            RackTypes = new Dictionary<ServerRackTypes, Uri>();
            RackSlots = new Dictionary<ServerRackTypes, int>();
            // Add throws ArgumentException on a duplicate key, so each type may be listed only
            // once per table. A duplicate would make the type initializer fail and leave the class
            // unusable.
            FillRackTypes();
            FillRackSlots();
        }

        private static void FillRackTypes()
        {
            RackTypes.Add(ServerRackTypes.Rack4, ResourceLinks.ServerRackRack4);
            RackTypes.Add(ServerRackTypes.Rack6, ResourceLinks.ServerRackRack6);
            RackTypes.Add(ServerRackTypes.Rack9, ResourceLinks.ServerRackRack9);
            RackTypes.Add(ServerRackTypes.Rack10, ResourceLinks.ServerRackRack10);
            RackTypes.Add(ServerRackTypes.Rack12, ResourceLinks.ServerRackRack12);
            RackTypes.Add(ServerRackTypes.Rack15, ResourceLinks.ServerRackRack15);
            RackTypes.Add(ServerRackTypes.Rack16, ResourceLinks.ServerRackRack16);
            RackTypes.Add(ServerRackTypes.Rack18, ResourceLinks.ServerRackRack18);
            RackTypes.Add(ServerRackTypes.Rack20, ResourceLinks.ServerRackRack20);
            RackTypes.Add(ServerRackTypes.Rack22, ResourceLinks.ServerRackRack22);
            RackTypes.Add(ServerRackTypes.Rack24, ResourceLinks.ServerRackRack24);
            RackTypes.Add(ServerRackTypes.Rack26, ResourceLinks.ServerRackRack26);
            RackTypes.Add(ServerRackTypes.Rack28, ResourceLinks.ServerRackRack28);
            RackTypes.Add(ServerRackTypes.Rack32, ResourceLinks.ServerRackRack32);
            RackTypes.Add(ServerRackTypes.Rack38, ResourceLinks.ServerRackRack38);
            RackTypes.Add(ServerRackTypes.Rack40, ResourceLinks.ServerRackRack40);
            RackTypes.Add(ServerRackTypes.Rack42, ResourceLinks.ServerRackRack42);
            RackTypes.Add(ServerRackTypes.Rack48, ResourceLinks.ServerRackRack48);
        }

        /// <summary>
        /// A new rack type needs an entry here and in FillRackTypes to keep the two tables in step.
        /// </summary>
        private static void FillRackSlots()
        {
            RackSlots.Add(ServerRackTypes.Rack4, 4);
            RackSlots.Add(ServerRackTypes.Rack6, 6);
            RackSlots.Add(ServerRackTypes.Rack9, 9);
            RackSlots.Add(ServerRackTypes.Rack10, 10);
            RackSlots.Add(ServerRackTypes.Rack12, 12);
            RackSlots.Add(ServerRackTypes.Rack15, 15);
            RackSlots.Add(ServerRackTypes.Rack16, 16);
            RackSlots.Add(ServerRackTypes.Rack18, 18);
            RackSlots.Add(ServerRackTypes.Rack20, 20);
            RackSlots.Add(ServerRackTypes.Rack22, 22);
            RackSlots.Add(ServerRackTypes.Rack24, 24);
            RackSlots.Add(ServerRackTypes.Rack26, 26);
            RackSlots.Add(ServerRackTypes.Rack28, 28);
            RackSlots.Add(ServerRackTypes.Rack32, 32);
            RackSlots.Add(ServerRackTypes.Rack38, 38);
            RackSlots.Add(ServerRackTypes.Rack40, 40);
            RackSlots.Add(ServerRackTypes.Rack42, 42);
            RackSlots.Add(ServerRackTypes.Rack48, 48);
        }
    }
}
