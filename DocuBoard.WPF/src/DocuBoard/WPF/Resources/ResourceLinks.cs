/*
 * Turns named properties into image addresses and images for the WPF client. Most address getters
 * hand a name string from beltetra.iid to CreateUri, which puts one shared base string in front
 * and parses the result as an absolute Uri. The others use CreateDxUri, which adds a size folder
 * chosen by ImageTypeToPath and points into the DevExpress images assembly. The nested Images
 * class wraps some addresses as frozen bitmaps. Nothing is cached, so each read builds a new Uri
 * or image. Changes to one Features property are re-raised through this class's
 * StaticPropertyChanged event, so static bindings read the affected property again.
 */
using System;
using System.ComponentModel;
using Bradefen.Interfaces;
using DevExpress.Images;
using DevExpress.Utils;
using DevExpress.Utils.Design;
using DevExpress.Xpf.Core;
using DocuBoard.WPF.Setup;
using Image = System.Windows.Controls.Image;

namespace DocuBoard.WPF.Resources
{
    /// <summary>
    /// The class keeps no instance state. Its only stored member is the StaticPropertyChanged
    /// event, and every other member computes its value when read. Because it declares a static
    /// constructor, that constructor runs exactly once, just before the first access to any
    /// ResourceLinks member, and only from then on is the Features subscription in place.
    /// </summary>
    public static class ResourceLinks
    {
        /// <summary>
        /// Wraps a subset of the ResourceLinks addresses as ImageSource objects for code that needs
        /// an image rather than an address. Each getter calls CreateImage anew, so two reads of the
        /// same property give two separate frozen bitmaps. Code that wants one shared instance has
        /// to store the first result itself. Reading any getter here also reads a ResourceLinks
        /// member, so it runs the outer static constructor if that has not run yet.
        /// </summary>
        public static class Images
        {
            public static System.Windows.Media.ImageSource Visio
            {
                get
                {
                    // The ResourceLinks prefix is required. Inside Images, the bare name would
                    // resolve to this very property, and calling it would recurse until the stack
                    // overflows. The same holds for every getter in this nested class whose name
                    // matches an address property.
                    return CreateImage(ResourceLinks.Visio);
                }
            }
            public static System.Windows.Media.ImageSource Add
            {
                get
                {
                    // ResourceLinks.Add is built by CreateDxUri with Colored16x16, so this bitmap
                    // loads from the DevExpress images assembly instead of from the CreateUri base
                    // string. Several DriverDepot add entries read the same name string with the
                    // same type and so point at the same picture.
                    return CreateImage(ResourceLinks.Add);
                }
            }
            public static System.Windows.Media.ImageSource Speichern
            {
                get
                {
                    // Reads Speichern, which has its own name string. Save and Save32X32 are
                    // separate properties, so changing one save icon leaves the other two as they
                    // are.
                    return CreateImage(ResourceLinks.Speichern);
                }
            }
            public static System.Windows.Media.ImageSource Delete
            {
                get
                {
                    // Loads the IconEntfernen address. ResourceLinks has no property named Delete,
                    // so in this class this getter is the only link between the two names.
                    return CreateImage(ResourceLinks.IconEntfernen);
                }
            }
            public static System.Windows.Media.ImageSource Neu
            {
                get
                {
                    // Reads Neu, the same property that NewIcon16 returns, so this bitmap and
                    // NewIcon16 always show one picture.
                    return CreateImage(ResourceLinks.Neu);
                }
            }
            public static System.Windows.Media.ImageSource Vorlage
            {
                get
                {
                    return CreateImage(ResourceLinks.Vorlage);
                }
            }
            public static System.Windows.Media.ImageSource Rating
            {
                get
                {
                    // Rating reads the Favorit address. ResourceLinks has no Rating property, so a
                    // search by this name finds only this wrapper.
                    return CreateImage(ResourceLinks.Favorit);
                }
            }
            public static System.Windows.Media.ImageSource Customer
            {
                get
                {
                    // ResourceLinks.Customer is also returned by the Customer16 alias, so this
                    // bitmap and that alias share one address.
                    return CreateImage(ResourceLinks.Customer);
                }
            }
            public static System.Windows.Media.ImageSource Report
            {
                get
                {
                    return CreateImage(ResourceLinks.Report);
                }
            }
            public static System.Windows.Media.ImageSource AD
            {
                get
                {
                    // AD reads Active_Directory. Renaming or redirecting Active_Directory changes
                    // this image too.
                    return CreateImage(ResourceLinks.Active_Directory);
                }
            }

            public static System.Windows.Media.ImageSource ApplicationServer
            {
                get
                {
                    return CreateImage(ResourceLinks.ApplicationServer);
                }
            }

            public static System.Windows.Media.ImageSource EditImage
            {
                get
                {
                    // Reads Edit, not EditPencil or EditTicket. Each of those has its own name
                    // string, and EditPencil shares its string with DriverDepotEdit instead.
                    return CreateImage(ResourceLinks.Edit);
                }
            }

            public static System.Windows.Media.ImageSource ViewImage
            {
                get
                {
                    return CreateImage(ResourceLinks.View);
                }
            }

            public static System.Windows.Media.ImageSource OrgUnit
            {
                get
                {
                    return CreateImage(ResourceLinks.OrgUnit);
                }
            }

            public static System.Windows.Media.ImageSource Document
            {
                get
                {
                    // Reads Document, which has its own name string. Documents is a different
                    // property that reuses the name string of Folder, so the two must not be
                    // swapped.
                    return CreateImage(ResourceLinks.Document);
                }
            }

            public static System.Windows.Media.ImageSource RemoteConnect
            {
                get
                {
                    // The Remote getters read the RemoteManager addresses with the matching
                    // ending. RemoteManagerConnection has no ImageSource counterpart in this
                    // nested class.
                    return CreateImage(ResourceLinks.RemoteManagerConnect);
                }
            }

            public static System.Windows.Media.ImageSource RemoteDisconnect
            {
                get
                {
                    return CreateImage(ResourceLinks.RemoteManagerDisconnect);
                }
            }

            public static System.Windows.Media.ImageSource RemoteNewConnection
            {
                get
                {
                    return CreateImage(ResourceLinks.RemoteManagerNewConnection);
                }
            }

            public static System.Windows.Media.ImageSource MIBImport
            {
                get
                {
                    return CreateImage(ResourceLinks.MIBImport);
                }
            }
            public static System.Windows.Media.ImageSource Checklist
            {
                get
                {
                    return CreateImage(ResourceLinks.Checklist);
                }
            }
            public static System.Windows.Media.ImageSource Hotline
            {
                get
                {
                    return CreateImage(ResourceLinks.Hotline);
                }
            }
            public static System.Windows.Media.ImageSource LicneseManager
            {
                get
                {
                    return CreateImage(ResourceLinks.LicenseManager);
                }
            }
            public static System.Windows.Media.ImageSource ClientAdministration
            {
                get
                {
                    return CreateImage(ResourceLinks.ClientAdministration);
                }
            }
            public static System.Windows.Media.ImageSource Resources
            {
                get
                {
                    // Qualified for the same reason as the others: inside Images, a bare Resources
                    // would name this property itself rather than the address.
                    return CreateImage(ResourceLinks.Resources);
                }
            }
            public static System.Windows.Media.ImageSource Classification
            {
                get
                {
                    return CreateImage(ResourceLinks.Classification);
                }
            }

            public static System.Windows.Media.ImageSource ClassificationSmall
            {
                get
                {
                    return CreateImage(ResourceLinks.ClassificationSmall);
                }
            }
            public static System.Windows.Media.ImageSource ZoomSmall
            {
                get
                {
                    // ZoomSmall reads the single Zoom address. ResourceLinks has no separate small
                    // zoom address, so both sizes share one file.
                    return CreateImage(ResourceLinks.Zoom);
                }
            }
            /// <summary>
            /// Exposed as DalrotiaUmbrella but loaded from the Dalrotia address.
            /// </summary>
            public static System.Windows.Media.ImageSource DalrotiaUmbrella
            {
                get
                {
                    return CreateImage(ResourceLinks.Dalrotia);
                }
            }
            public static System.Windows.Media.ImageSource LightBulb
            {
                get
                {
                    return CreateImage(ResourceLinks.LightBulb);
                }
            }
            public static System.Windows.Media.ImageSource ZenvirixUpdater
            {
                get
                {
                    return CreateImage(ResourceLinks.ZenvirixUpdater);
                }
            }
            public static System.Windows.Media.ImageSource MonActivityFeedInventory
            {
                get
                {
                    // Of the six MonActivityFeed addresses, only the inventory one is wrapped
                    // here. The checklist, development, monitoring, patch management and security
                    // entries exist only as Uri properties.
                    return CreateImage(ResourceLinks.MonActivityFeedInventory);
                }
            }

            /// <summary>
            /// Builds a bitmap from the given address and freezes it before returning it. Being
            /// internal, it also serves other code in the assembly that has its own Uri.
            /// BitmapImage(Uri) throws ArgumentNullException for a null address. The getters in
            /// this class pass results of CreateUri or CreateDxUri, which throw on failure rather
            /// than return null.
            /// </summary>
            internal static System.Windows.Media.ImageSource CreateImage(System.Uri uri)
            {
                var result = new System.Windows.Media.Imaging.BitmapImage(uri);
                // A frozen Freezable cannot be changed afterwards and may be read from threads
                // other than the one that created it, so the bitmap can be handed to views on any
                // dispatcher. Any later attempt to set one of its properties throws
                // InvalidOperationException.
                result.Freeze();
                return result;
            }

            /// <summary>
            /// The logo getters read the ...Image address properties, whose names end in Image,
            /// while these wrappers drop that ending. SupRemoLogoUninstallImage is not wrapped.
            /// </summary>
            public static System.Windows.Media.ImageSource SupRemoLogo
            {
                get { return CreateImage(SupRemoLogoImage); }
            }

            public static System.Windows.Media.ImageSource SupRemoLogoLarge
            {
                get { return CreateImage(SupRemoLogoLargeImage); }
            }

            public static System.Windows.Media.ImageSource SupRemoLogoRepair
            {
                get { return CreateImage(SupRemoLogoRepairImage); }
            }

            public static System.Windows.Media.ImageSource SupRemoLogoTimeLineOverview
            {
                get { return CreateImage(SupRemoLogoTimeLineOverviewImage); }
            }

            public static System.Windows.Media.ImageSource TeamViewerLogo
            {
                get { return CreateImage(TeamViewerLogoImage); }
            }
        }

        /// <summary>
        /// Subscribes once for the lifetime of the process. The handler is a private static method
        /// that this class never detaches, so Features keeps forwarding through it for as long as
        /// Features raises its event. A Features change raised before anything reads a
        /// ResourceLinks member happens before this subscription exists and is not forwarded.
        /// </summary>
        static ResourceLinks()
        {
            DocuBoard.WPF.Setup.Features.StaticPropertyChanged += FeaturesOnStaticPropertyChanged;
        }


        /// <summary>
        /// Address of the loading animation that views show while they wait.
        /// </summary>
        public static string LoaderAnimationGif => CreateUri("LoaderAnimation.gif").ToString();

        public static Uri WinGetIcon
        {
            // Like every CreateUri getter below, this builds a new Uri on each read from the
            // shared base string and one name string. Two reads give different objects that still
            // compare equal, because Uri equality compares the addresses, not the instances.
            get { return CreateUri(beltetra.iid.bwj()); }
        }

        /// <summary>
        /// The 32X32 and 64X64 endings exist only in the property names. CreateUri takes no size,
        /// so the pixel size comes from whatever file the name string points at.
        /// </summary>
        public static Uri OfferAccepted32X32
        {
            get { return CreateUri(beltetra.iid.bwK()); }
        }

        public static Uri OfferSent32X32
        {
            get { return CreateUri(beltetra.iid.bwk()); }
        }

        public static Uri TwoFactor32X32
        {
            get { return CreateUri(beltetra.iid.bwL()); }
        }

        public static Uri Twinverify32X32
        {
            get { return CreateUri(beltetra.iid.bwl()); }
        }
        public static Uri TwinverifyBlueCheck
        {
            get { return CreateUri(beltetra.iid.bwM()); }
        }
        public static Uri TwinverifyPriceTable
        {
            get { return CreateUri(beltetra.iid.bwm()); }
        }

        public static Uri TwinverifyWebsiteQR
        {
            get { return CreateUri(beltetra.iid.bwN()); }
        }

        public static Uri Woasi32X32
        {
            get { return CreateUri(beltetra.iid.bwn()); }
        }

        public static Uri Ixvivo
        {
            get { return CreateUri(beltetra.iid.bwO()); }
        }
        public static Uri Cevisio
        {
            get { return CreateUri(beltetra.iid.bwo()); }
        }

        public static Uri DocBee
        {
            get { return CreateUri(beltetra.iid.bwP()); }
        }


        public static Uri Cancel32X32
        {
            get { return CreateUri(beltetra.iid.bwp()); }
        }

        public static Uri Neu32X32
        {
            get { return CreateUri(beltetra.iid.bwQ()); }
        }

        public static Uri PasswordGenerator64X64
        {
            get { return CreateUri(beltetra.iid.bwq()); }
        }

        public static Uri Refresh32X32
        {
            get { return CreateUri(beltetra.iid.bwR()); }
        }

        public static Uri Save32X32
        {
            get { return CreateUri(beltetra.iid.bwr()); }
        }


        /// <summary>
        /// IP16 returns this property, so both always resolve to the same Uri.
        /// </summary>
        public static Uri IP
        {
            get { return CreateUri(beltetra.iid.bwS()); }
        }

        public static Uri NAS
        {
            get { return CreateUri(beltetra.iid.bws()); }
        }

        public static Uri Port
        {
            get { return CreateUri(beltetra.iid.bwT()); }
        }

        public static Uri Router
        {
            get { return CreateUri(beltetra.iid.bwt()); }
        }

        public static Uri Switch
        {
            get { return CreateUri(beltetra.iid.bwU()); }
        }

        public static Uri VLan
        {
            get { return CreateUri(beltetra.iid.bwu()); }
        }

        /// <summary>
        /// Resolved through CreateDxUri. Colored16x16 makes ImageTypeToPath return the Cbj() folder
        /// string, and the name string fills the DevExpress format, so the file comes from the
        /// DevExpress images assembly, not from the CreateUri base.
        /// </summary>
        public static Uri Copy
        {
            get { return CreateDxUri(beltetra.iid.bwV(), ImageType.Colored16x16); }
        }

        public static Uri AgentInterfaceSettingsIcon
        {
            get { return CreateUri(beltetra.iid.bwv()); }
        }

        /// <summary>
        /// Fixed German text returned as a literal, not looked up from localized resources, so it
        /// reads the same whatever UI language is active.
        /// </summary>
        public static string AgentInterfaceConfigurationDisplayName => "Agent-Oberfläche";

        /// <summary>Two-letter ISO name of English, compared with the stored language.</summary>
        public static string English => "en";

        public static Uri DirectNowIcon16X16
        {
            get { return CreateUri(beltetra.iid.bwW()); }
        }

        public static Uri DirectNowIcon32X32
        {
            get { return CreateUri(beltetra.iid.bww()); }
        }

        /// <summary>
        /// The disabled state is a separate file. No code here derives it by dimming
        /// DirectNowIcon32X32, so both must be kept in step by hand.
        /// </summary>
        public static Uri DirectNowDisabledIcon32X32
        {
            get { return CreateUri(beltetra.iid.bwX()); }
        }

        public static Uri DirectNowPlus_64x64
        {
            get { return CreateUri(beltetra.iid.bwx()); }
        }

        public static Uri DirectNowPlusInverted256X256
        {
            get { return CreateUri(beltetra.iid.bwY()); }
        }

        public static Uri DirectNowPlusInverted32X32
        {
            get { return CreateUri(beltetra.iid.bwy()); }
        }

        public static Uri RiverInstallDetails
        {
            get { return CreateUri(beltetra.iid.bwZ()); }
        }

        public static Uri RiverNoRestart
        {
            get { return CreateUri(beltetra.iid.bwz()); }
        }

        public static Uri AgentHelpdeskSettingsIcon
        {
            get { return CreateUri(beltetra.iid.bXA()); }
        }

        /// <summary>
        /// AgentInterface and AgentInterfaceEnglish are separate addresses. No getter here chooses
        /// between them by language, so the caller must decide, for example by comparing the stored
        /// language with English.
        /// </summary>
        public static Uri AgentInterface
        {
            get { return CreateUri(beltetra.iid.bXa()); }
        }

        public static Uri AgentInterfaceEnglish
        {
            get { return CreateUri(beltetra.iid.bXB()); }
        }

        public static Uri UpdatesYellow
        {
            get { return CreateUri(beltetra.iid.bXb()); }
        }

        public static Uri UpdatesNotActive
        {
            get { return CreateUri(beltetra.iid.bXC()); }
        }

        public static Uri UpdatesBlackWhite
        {
            get { return CreateUri(beltetra.iid.bXc()); }
        }

        public static Uri SupRemoIconGrey
        {
            get { return CreateUri(beltetra.iid.bXD()); }
        }

        public static Uri BradefenIcon
        {
            get { return CreateUri(beltetra.iid.bXd()); }
        }

        /// <summary>
        /// Each package state has its own property rather than one getter taking a state, so the
        /// caller maps a state to UpToDate, UpdateAvailable or Remove itself.
        /// </summary>
        public static Uri SoftwarePackagesUpToDate
        {
            get { return CreateUri(beltetra.iid.bXE()); }
        }

        public static Uri SoftwarePackagesUpdateAvailable
        {
            get { return CreateUri(beltetra.iid.bXe()); }
        }

        public static Uri SoftwarePackagesRemove
        {
            get { return CreateUri(beltetra.iid.bXF()); }
        }

        public static Uri SoftwarePackages
        {
            get { return CreateUri(beltetra.iid.bXf()); }
        }

        public static Uri Facebook
        {
            get { return CreateUri(beltetra.iid.bXG()); }
        }

        public static Uri Master
        {
            get { return CreateUri(beltetra.iid.bXg()); }
        }
        /// <summary>
        /// Site32 and Site16 read different name strings. The number in each name is not passed
        /// anywhere, so each size has its own file.
        /// </summary>
        public static Uri Site32
        {
            get { return CreateUri(beltetra.iid.bXH()); }
        }

        public static Uri Site16
        {
            get { return CreateUri(beltetra.iid.bXh()); }
        }

        /// <summary>
        /// No rack height is computed from a number. Each height is a separate property with its
        /// own name string, so a caller holding a height must choose the property itself. A height
        /// without a property, such as 8 or 30, has no image here.
        /// </summary>
        public static Uri ServerRackRack4
        {
            get { return CreateUri(beltetra.iid.bXI()); }
        }

        public static Uri ServerRackRack6
        {
            get { return CreateUri(beltetra.iid.bXi()); }
        }

        public static Uri ServerRackRack9
        {
            get { return CreateUri(beltetra.iid.bXJ()); }
        }

        public static Uri ServerRackRack10
        {
            get { return CreateUri(beltetra.iid.bXj()); }
        }

        public static Uri ServerRackRack12
        {
            get { return CreateUri(beltetra.iid.bXK()); }
        }

        public static Uri ServerRackRack14
        {
            get { return CreateUri(beltetra.iid.bXk()); }
        }

        public static Uri ServerRackRack15
        {
            get { return CreateUri(beltetra.iid.bXL()); }
        }

        public static Uri ServerRackRack16
        {
            get { return CreateUri(beltetra.iid.bXl()); }
        }

        public static Uri ServerRackRack18
        {
            get { return CreateUri(beltetra.iid.bXM()); }
        }

        public static Uri ServerRackRack20
        {
            get { return CreateUri(beltetra.iid.bXm()); }
        }

        public static Uri ServerRackRack22
        {
            get { return CreateUri(beltetra.iid.bXN()); }
        }

        public static Uri ServerRackRack24
        {
            get { return CreateUri(beltetra.iid.bXn()); }
        }

        public static Uri ServerRackRack26
        {
            get { return CreateUri(beltetra.iid.bXO()); }
        }

        public static Uri ServerRackRack28
        {
            get { return CreateUri(beltetra.iid.bXo()); }
        }

        public static Uri ServerRackRack32
        {
            get { return CreateUri(beltetra.iid.bXP()); }
        }

        public static Uri ServerRackRack38
        {
            get { return CreateUri(beltetra.iid.bXp()); }
        }

        public static Uri ServerRackRack40
        {
            get { return CreateUri(beltetra.iid.bXQ()); }
        }

        public static Uri ServerRackRack42
        {
            get { return CreateUri(beltetra.iid.bXq()); }
        }

        public static Uri ServerRackRack48
        {
            get { return CreateUri(beltetra.iid.bXR()); }
        }

        /// <summary>
        /// Template16 and Template32 read different name strings, so the two sizes can be changed
        /// independently.
        /// </summary>
        public static Uri Template16
        {
            get { return CreateUri(beltetra.iid.bXr()); }
        }

        public static Uri Template32
        {
            get { return CreateUri(beltetra.iid.bXS()); }
        }

        public static Uri Folder16
        {
            get { return CreateUri(beltetra.iid.bXs()); }
        }

        public static Uri Department16
        {
            get { return CreateUri(beltetra.iid.bXT()); }
        }

        public static Uri BarivionColorLogoNoBackground
        {
            get { return CreateUri(beltetra.iid.bXt()); }

        }

        public static Uri BarivionIcon
        {
            get { return CreateUri(beltetra.iid.bXU()); }

        }

        public static Uri BarivionCyberSafe
        {
            get { return CreateUri(beltetra.iid.bXu()); }

        }

        /// <summary>
        /// Dalrotia_Icon, Dalrotia and DalrotiaClosed read three different name strings, so these
        /// similar names do not point at the same picture.
        /// </summary>
        public static Uri Dalrotia_Icon
        {
            get { return CreateUri(beltetra.iid.bXV()); }

        }

        public static Uri Main_Barivion_Icon
        {
            get { return CreateUri(beltetra.iid.bXv()); }

        }

        public static Uri DalrotiaLogoHorizontal
        {
            get { return CreateUri(beltetra.iid.bXW()); }

        }

        public static Uri DalrotiaMspLogo
        {
            get { return CreateUri(beltetra.iid.bXw()); }

        }

        /// <summary>
        /// Each protection feature has an Enabled and a Disabled property rather than one getter
        /// taking a flag. Code showing a state picks from the pair itself, for example the Disabled
        /// address when the feature's flag is false.
        /// </summary>
        public static Uri DalrotiaRealtimeProtectionEnabled
        {
            get { return CreateUri(beltetra.iid.bXX()); }

        }

        public static Uri DalrotiaRealtimeProtectionDisabled
        {
            get { return CreateUri(beltetra.iid.bXx()); }

        }

        public static Uri DalrotiaWebProtectionEnabled
        {
            get { return CreateUri(beltetra.iid.bXY()); }

        }

        public static Uri DalrotiaWebProtectionDisabled
        {
            get { return CreateUri(beltetra.iid.bXy()); }

        }

        public static Uri DalrotiaMailProtectionEnabled
        {
            get { return CreateUri(beltetra.iid.bXZ()); }

        }

        public static Uri DalrotiaMailProtectionDisabled
        {
            get { return CreateUri(beltetra.iid.bXz()); }

        }

        public static Uri DalrotiaRansomwareEnabled
        {
            get { return CreateUri(beltetra.iid.bxA()); }

        }

        public static Uri DalrotiaRansomwareDisabled
        {
            get { return CreateUri(beltetra.iid.bxa()); }

        }

        public static Uri DalrotiaDeviceInventory
        {
            get { return CreateUri(beltetra.iid.bxB()); }

        }

        public static Uri DalrotiaActiveDirectoryInventory
        {
            get { return CreateUri(beltetra.iid.bxb()); }

        }

        public static Uri DalrotiaInstallation
        {
            get { return CreateUri(beltetra.iid.bxC()); }

        }

        public static Uri DalrotiaUninstallation
        {
            get { return CreateUri(beltetra.iid.bxc()); }

        }

        public static Uri DalrotiaManagement
        {
            get { return CreateUri(beltetra.iid.bxD()); }

        }

        public static Uri DalrotiaMspReport
        {
            get { return CreateUri(beltetra.iid.bxd()); }

        }

        public static Uri DalrotiaPro
        {
            get { return CreateUri(beltetra.iid.bxE()); }

        }

        public static Uri WebProtectionNotInstalled
        {
            get { return CreateUri(beltetra.iid.bxe()); }

        }

        public static Uri Clipboard
        {
            get { return CreateUri(beltetra.iid.bxF()); }

        }

        public static Uri BoxFile
        {
            get { return CreateUri(beltetra.iid.bxf()); }

        }


        /// <summary>
        /// Upload state, like the protection states above, is split into two properties, so a
        /// caller with a bool must select DocumentUploaded or DocumentNotUploaded itself.
        /// </summary>
        public static Uri DocumentUploaded
        {
            get { return CreateUri(beltetra.iid.bxG()); }

        }

        public static Uri DocumentNotUploaded
        {
            get { return CreateUri(beltetra.iid.bxg()); }

        }

        /// <summary>
        /// The En and De dashboard addresses are separate. Neither getter looks at the current
        /// language, so choosing between them is the caller's task.
        /// </summary>
        public static Uri BrimeVanDashboardEn
        {
            get { return CreateUri(beltetra.iid.bxH()); }

        }

        public static Uri BrimeVanDashboardDe
        {
            get { return CreateUri(beltetra.iid.bxh()); }
        }

        public static Uri DsgvoImage
        {
            get { return CreateUri(beltetra.iid.bxI()); }
        }

        public static Uri GuidelineManagement
        {
            get { return CreateUri(beltetra.iid.bxi()); }

        }

        public static Uri AddUser
        {
            get { return CreateUri(beltetra.iid.bxJ()); }

        }

        public static Uri AddCheck
        {
            get { return CreateUri(beltetra.iid.bxj()); }

        }

        public static Uri DalrotiaFirewallOff
        {
            get { return CreateUri(beltetra.iid.bxK()); }

        }

        public static Uri DalrotiaFirewallOn
        {
            get { return CreateUri(beltetra.iid.bxk()); }

        }

        public static Uri DalrotiaUpdate
        {
            get { return CreateUri(beltetra.iid.bxL()); }

        }

        /// <summary>
        /// The guard addresses come in Active and Disabled pairs for the general, web and mail
        /// guard, each with its own name string. No pair is derived from another.
        /// </summary>
        public static Uri WebGuardActive
        {
            get { return CreateUri(beltetra.iid.bxl()); }

        }

        public static Uri GuardDisabled
        {
            get { return CreateUri(beltetra.iid.bxM()); }

        }

        public static Uri GuardActive
        {
            get { return CreateUri(beltetra.iid.bxm()); }

        }

        public static Uri WebGuardDisabled
        {
            get { return CreateUri(beltetra.iid.bxN()); }

        }

        public static Uri MailGuardDisabled
        {
            get { return CreateUri(beltetra.iid.bxn()); }

        }

        public static Uri MailGuardActive
        {
            get { return CreateUri(beltetra.iid.bxO()); }

        }

        public static Uri WindowsFirewall
        {
            get { return CreateUri(beltetra.iid.bxo()); }

        }

        /// <summary>
        /// The lock icons are three separate properties. Locked has only a blue variant here, while
        /// unlocked has both blue and light gray.
        /// </summary>
        public static Uri LockedBlue
        {
            get { return CreateUri(beltetra.iid.bxP()); }

        }
        public static Uri Contact
        {
            get { return CreateDxUri(beltetra.iid.bxp(), ImageType.Colored16x16); }

        }

        /// <summary>
        /// This is the only getter that asks for Gray16x16, so it is the one address for which
        /// ImageTypeToPath returns the Cbi() folder string.
        /// </summary>
        public static Uri Phone16x16
        {
            get { return CreateDxUri(beltetra.iid.bxQ(), ImageType.Gray16x16); }

        }

        public static Uri Web16x16
        {
            get { return CreateDxUri(beltetra.iid.bxq(), ImageType.Colored16x16); }

        }

        public static Uri UnlockedBlue
        {
            get { return CreateUri(beltetra.iid.bxR()); }

        }

        public static Uri UnlockedLightGray
        {
            get { return CreateUri(beltetra.iid.bxr()); }

        }

        /// <summary>
        /// The three SquidInk device addresses are separate files. Server and laptop have no alias,
        /// while the workstation address is reused elsewhere.
        /// </summary>
        public static Uri SquidInkServer
        {
            get
            {
                return CreateUri(beltetra.iid.bxS());
            }
        }

        public static Uri SquidInkLaptop
        {
            get
            {
                return CreateUri(beltetra.iid.bxs());
            }
        }

        /// <summary>
        /// Computer16 and PC16 both return this property, so changing its name string changes those
        /// two aliases as well.
        /// </summary>
        public static Uri SquidInkWorkstation
        {
            get
            {
                return CreateUri(beltetra.iid.bxT());
            }
        }

        public static Uri Faq
        {
            get { return CreateUri(beltetra.iid.bxt()); }

        }
        /// <summary>
        /// The filter icons (online, server, workstation, with and without software) each have
        /// their own name string, so none of them can be obtained by combining others.
        /// </summary>
        public static Uri FilterOnline
        {
            get { return CreateUri(beltetra.iid.bxU()); }

        }

        public static Uri FilterServer
        {
            get { return CreateUri(beltetra.iid.bxu()); }

        }

        public static Uri FilterWorkstation
        {
            get { return CreateUri(beltetra.iid.bxV()); }

        }

        public static Uri DeviceConfiguration
        {
            get { return CreateUri(beltetra.iid.bxv()); }

        }

        public static Uri Sync
        {
            get { return CreateUri(beltetra.iid.bxW()); }

        }

        /// <summary>
        /// OfflineRed and OnlineGreen use name strings different from the plain Offline and Online
        /// properties further down. Swapping one pair does not affect the other.
        /// </summary>
        public static Uri OfflineRed
        {
            get { return CreateUri(beltetra.iid.bxw()); }

        }

        public static Uri OnlineGreen
        {
            get { return CreateUri(beltetra.iid.bxX()); }

        }

        /// <summary>
        /// Reads the same name string as Warning, so both properties always resolve to the same
        /// Uri.
        /// </summary>
        public static Uri WizardPageRequirements
        {
            get { return CreateUri(beltetra.iid.bxx()); }

        }

        /// <summary>
        /// Shares the name string and the Colored16x16 type with DeploymentJob, so the two
        /// properties give equal URIs from the DevExpress images assembly.
        /// </summary>
        public static Uri DeploymentJobEdit
        {
            get
            {
                return CreateDxUri(beltetra.iid.bxY(), ImageType.Colored16x16);
            }
        }

        public static Uri DeploymentJobCreate
        {
            get
            {
                return CreateDxUri(beltetra.iid.bxy(), ImageType.Colored16x16);
            }
        }

        /// <summary>
        /// Unlike its neighbours, this getter and DeploymentJobTemplate use CreateUri, so these two
        /// come from the shared base string rather than from the DevExpress images assembly.
        /// </summary>
        public static Uri DeploymentRunningJob
        {
            get
            {
                return CreateUri(beltetra.iid.bxZ());
            }
        }

        public static Uri DeploymentJobTemplate
        {
            get
            {
                return CreateUri(beltetra.iid.bxz());
            }
        }

        public static Uri DeploymentConvertJobTemplateToRunningJob
        {
            get
            {
                return CreateDxUri(beltetra.iid.bYA(), ImageType.Colored16x16);
            }
        }

        public static Uri DeploymentJob
        {
            get
            {
                return CreateDxUri(beltetra.iid.bxY(), ImageType.Colored16x16);
            }
        }

        /// <summary>
        /// One property per permission level rather than a getter taking a level, so mapping a
        /// permission value to an icon has to be written by the caller.
        /// </summary>
        public static Uri PermissionFullControl
        {
            get { return CreateUri(beltetra.iid.bYa()); }

        }

        public static Uri PermissionDeny
        {
            get { return CreateUri(beltetra.iid.bYB()); }

        }

        public static Uri PermissionDelete
        {
            get { return CreateUri(beltetra.iid.bYb()); }

        }

        public static Uri PermissionRead
        {
            get { return CreateUri(beltetra.iid.bYC()); }

        }

        public static Uri PermissionReadAndExecute
        {
            get { return CreateUri(beltetra.iid.bYc()); }

        }

        public static Uri PermissionWrite
        {
            get { return CreateUri(beltetra.iid.bYD()); }

        }

        public static Uri PermissionModify
        {
            get { return CreateUri(beltetra.iid.bYd()); }

        }

        /// <summary>
        /// Help, HelpBlue and HelpIconFlat read three different name strings, so choosing one
        /// changes the look without affecting the others.
        /// </summary>
        public static Uri Help
        {
            get { return CreateUri(beltetra.iid.bYE()); }

        }

        public static Uri HelpBlue
        {
            get { return CreateUri(beltetra.iid.bYe()); }

        }

        public static Uri HelpIconFlat
        {
            get { return CreateUri(beltetra.iid.bYF()); }

        }

        /// <summary>
        /// Documents reads this same name string, so Folder and Documents always resolve to the
        /// same Uri.
        /// </summary>
        public static Uri Folder
        {
            get { return CreateUri(beltetra.iid.bYf()); }

        }

        public static Uri BlueArrowRight
        {
            get { return CreateUri(beltetra.iid.bYG()); }

        }

        public static Uri ArrowUp
        {
            get { return CreateUri(beltetra.iid.bYg()); }
        }

        public static Uri ArrowUpRound
        {
            get { return CreateUri(beltetra.iid.bYH()); }
        }

        /// <summary>
        /// UserGroup and AdUserGroup are separate files, and AddGroup is a third, so none of them
        /// is derived from another.
        /// </summary>
        public static Uri UserGroup
        {
            get { return CreateUri(beltetra.iid.bYh()); }

        }

        public static Uri AdUserGroup
        {
            get { return CreateUri(beltetra.iid.bYI()); }

        }

        public static Uri AddGroup
        {
            get { return CreateUri(beltetra.iid.bYi()); }

        }

        /// <summary>
        /// User16 returns this property, so that alias always follows this address.
        /// </summary>
        public static Uri AdUser
        {
            get { return CreateUri(beltetra.iid.bYJ()); }

        }

        public static Uri UserToFolder
        {
            get { return CreateUri(beltetra.iid.bYj()); }

        }

        public static Uri FolderToUser
        {
            get { return CreateUri(beltetra.iid.bYK()); }

        }

        public static Uri Dalrotia
        {
            get { return CreateUri(beltetra.iid.bYk()); }

        }

        public static Uri DalrotiaClosed
        {
            get { return CreateUri(beltetra.iid.bYL()); }

        }

        public static Uri AntivirusProducts
        {
            get { return CreateUri(beltetra.iid.bYl()); }

        }

        /// <summary>
        /// Search reads this same name string, so a change here also changes the Search icon.
        /// </summary>
        public static Uri DriverDepotScan
        {
            get { return CreateUri(beltetra.iid.bYM()); }
        }

        /// <summary>
        /// Built from the DevExpress images assembly with Colored16x16, like most DriverDepot
        /// actions. DriverDepotScan, DriverDepotIsDefaultVersion and a few others use CreateUri
        /// instead.
        /// </summary>
        public static Uri DriverDepotSaveTo
        {
            get
            {
                return CreateDxUri(beltetra.iid.bYm(), ImageType.Colored16x16);
            }
        }

        /// <summary>
        /// Asks for ImageType.Bitmap, which ImageTypeToPath maps to the same folder string as
        /// Colored. The folder is therefore the one used for the default type.
        /// </summary>
        public static Uri Table
        {
            get
            {
                return CreateDxUri(beltetra.iid.bYN(), ImageType.Bitmap);
            }
        }

        public static Uri DriverDepotDelete
        {
            get
            {
                return CreateDxUri(beltetra.iid.bYn(), ImageType.Colored16x16);
            }
        }

        /// <summary>
        /// CloseTicket reads this same name string, so both properties resolve to the same Uri.
        /// </summary>
        public static Uri DriverDepotIsDefaultVersion
        {
            get { return CreateUri(beltetra.iid.bYO()); }

        }

        public static Uri DriverDepotDeleteDriver
        {
            get { return CreateUri(beltetra.iid.bYo()); }

        }

        /// <summary>
        /// This name string with Colored16x16 is shared by six properties: Add and the DriverDepot
        /// AddDirectory, AddFiles, AddDriverVersion, AddModel and AddPackageFile entries. All six
        /// give equal URIs.
        /// </summary>
        public static Uri DriverDepotAddDirectory
        {
            get { return CreateDxUri(beltetra.iid.bYP(), ImageType.Colored16x16); }

        }

        public static Uri DriverDepotAddFiles
        {
            get { return CreateDxUri(beltetra.iid.bYP(), ImageType.Colored16x16); }

        }

        /// <summary>
        /// AddDriver and AddOperatingSystem use CreateUri with their own name strings, so they are
        /// not part of the shared add icon above.
        /// </summary>
        public static Uri DriverDepotAddDriver
        {
            get { return CreateUri(beltetra.iid.bYp()); }

        }

        public static Uri DriverDepotAddDriverVersion
        {
            get { return CreateDxUri(beltetra.iid.bYP(), ImageType.Colored16x16); }

        }

        public static Uri DriverDepotAddModel
        {
            get { return CreateDxUri(beltetra.iid.bYP(), ImageType.Colored16x16); }

        }

        /// <summary>
        /// DriverDepotDelete, DriverDepotDeleteAllModels and DriverDepotDeleteAllOperatingSystems
        /// share this name string and type, so all three show one picture.
        /// </summary>
        public static Uri DriverDepotDeleteAllModels
        {
            get { return CreateDxUri(beltetra.iid.bYn(), ImageType.Colored16x16); }

        }

        public static Uri DriverDepotDeleteAllOperatingSystems
        {
            get { return CreateDxUri(beltetra.iid.bYn(), ImageType.Colored16x16); }

        }

        public static Uri DriverDepotAddOperatingSystem
        {
            get { return CreateUri(beltetra.iid.bYQ()); }

        }

        public static Uri DriverDepotAddPackageFile
        {
            get { return CreateDxUri(beltetra.iid.bYP(), ImageType.Colored16x16); }

        }

        /// <summary>
        /// EditPencil reads this same name string, so both properties give the same Uri.
        /// </summary>
        public static Uri DriverDepotEdit
        {
            get { return CreateUri(beltetra.iid.bYq()); }

        }

        /// <summary>
        /// Upload and Download both ask CreateDxUri for Colored16x16 but read separate name
        /// getters, so each can point at its own DevExpress file.
        /// </summary>
        public static Uri DriverDepotUpload
        {
            get
            {
                return CreateDxUri(beltetra.iid.bYR(), ImageType.Colored16x16);
            }
        }

        public static Uri DriverDepotDownload
        {
            get { return CreateDxUri(beltetra.iid.bYr(), ImageType.Colored16x16); }

        }

        public static Uri DriverDepot
        {
            get { return CreateUri(beltetra.iid.bYS()); }

        }

        public static Uri WindowsEventlog
        {
            get { return CreateUri(beltetra.iid.bYs()); }

        }

        /// <summary>
        /// Recomputed on every read from the current feature flags. A dev build wins over the pro
        /// flag. Only when it is not a dev build does BrimeVanProVersion choose between the two
        /// other logos. Because the value is not stored, a binding shows a new logo only after a
        /// StaticPropertyChanged notification makes it read again.
        /// </summary>
        public static Uri BrimeVanLogo
        {
            get
            {
                if (DocuBoard.WPF.Setup.Features.IsDevBuild)
                {
                    return CreateUri(beltetra.iid.bYU());
                }
                else
                {
                    // Traced with IsDevBuild false: BrimeVanProVersion true returns the address
                    // built from bYt(), and false returns the one built from bYT().
                    return DocuBoard.WPF.Setup.Features.BrimeVanProVersion
                        ? CreateUri(beltetra.iid.bYt())
                        : CreateUri(beltetra.iid.bYT());
                }
            }
        }

        public static Uri Zenvirix
        {
            get { return CreateUri(beltetra.iid.bYu()); }

        }

        public static Uri ZenvirixLogo
        {
            get { return CreateUri(beltetra.iid.bYV()); }

        }

        public static Uri ZenvirixOffline
        {
            get { return CreateUri(beltetra.iid.bYv()); }

        }

        public static Uri AconitasLogo
        {
            get { return CreateUri(beltetra.iid.bYW()); }

        }

        /// <summary>
        /// Close reads this same name string, so Remove and Close always resolve to the same Uri.
        /// </summary>
        public static Uri Remove
        {
            get { return CreateUri(beltetra.iid.bYw()); }

        }

        public static Uri Minus
        {
            get { return CreateUri(beltetra.iid.bYX()); }

        }

        public static Uri SwitchSmall
        {
            get { return CreateUri(beltetra.iid.bYx()); }

        }

        public static Uri Lock
        {
            get { return CreateUri(beltetra.iid.bYY()); }

        }

        /// <summary>
        /// BadgeMedia16 returns this property, so that alias shows the same picture.
        /// </summary>
        public static Uri ItPlannerObjectCategory
        {
            get { return CreateUri(beltetra.iid.bYy()); }

        }

        public static Uri ItPlannerObject
        {
            get { return CreateUri(beltetra.iid.bYZ()); }

        }

        public static Uri ItPlannerCalculation
        {
            get { return CreateUri(beltetra.iid.bYz()); }

        }

        public static Uri ItPlannerWorkplan
        {
            get { return CreateUri(beltetra.iid.byA()); }

        }

        public static Uri ItPlannerWorkStep
        {
            get { return CreateUri(beltetra.iid.bya()); }

        }

        public static Uri OwnPackageSave
        {
            get { return CreateUri(beltetra.iid.byB()); }

        }

        public static Uri OwnPackageSaveNewVersion
        {
            get { return CreateUri(beltetra.iid.byb()); }

        }

        public static Uri OwnPackageInstall
        {
            get { return CreateUri(beltetra.iid.byC()); }

        }

        /// <summary>
        /// Duplicate reads this same name string, so both properties resolve to the same Uri.
        /// </summary>
        public static Uri OwnPackageCopyFile
        {
            get { return CreateUri(beltetra.iid.byc()); }

        }

        public static Uri OwnPackageReboot
        {
            get { return CreateUri(beltetra.iid.byD()); }

        }

        public static Uri OwnPackageStep
        {
            get { return CreateUri(beltetra.iid.byd()); }

        }

        public static Uri CancelReboot
        {
            get { return CreateUri(beltetra.iid.byE()); }

        }

        /// <summary>
        /// Shares its name string with DriverDepotScan, so both resolve to one Uri.
        /// </summary>
        public static Uri Search
        {
            get { return CreateUri(beltetra.iid.bYM()); }
        }

        public static Uri InstallSoftwarePackage
        {
            get { return CreateUri(beltetra.iid.bye()); }

        }

        public static Uri UpgradeSoftwarePackage
        {
            get { return CreateUri(beltetra.iid.byF()); }

        }

        public static Uri FilterWithoutSoftware
        {
            get { return CreateUri(beltetra.iid.byf()); }

        }

        public static Uri FilterSoftware
        {
            get { return CreateUri(beltetra.iid.byG()); }

        }

        /// <summary>
        /// The ImageEdit properties are separate files per direction and shape. No getter combines
        /// others, so ImageEditLeftUp, for instance, is not built from ImageEditLeft and
        /// ImageEditUp.
        /// </summary>
        public static Uri ImageEditTileBackground
        {
            get { return CreateUri(beltetra.iid.byg()); }

        }

        public static Uri ImageEditLineLeft
        {
            get { return CreateUri(beltetra.iid.byH()); }

        }

        public static Uri ImageEditLineRight
        {
            get { return CreateUri(beltetra.iid.byh()); }

        }

        public static Uri ImageEditTriangleDown
        {
            get { return CreateUri(beltetra.iid.byI()); }

        }

        public static Uri ImageEditTriangleUp
        {
            get { return CreateUri(beltetra.iid.byi()); }

        }

        public static Uri ImageEditTriangleLeft
        {
            get { return CreateUri(beltetra.iid.byJ()); }

        }

        public static Uri ImageEditTriangleRight
        {
            get { return CreateUri(beltetra.iid.byj()); }

        }

        public static Uri ImageEditDown
        {
            get { return CreateUri(beltetra.iid.byK()); }

        }

        public static Uri ImageEditLeft
        {
            get { return CreateUri(beltetra.iid.byk()); }

        }

        public static Uri ImageEditLeftDown
        {
            get { return CreateUri(beltetra.iid.byL()); }

        }

        public static Uri ImageEditLeftUp
        {
            get { return CreateUri(beltetra.iid.byl()); }

        }

        public static Uri ImageEditRight
        {
            get { return CreateUri(beltetra.iid.byM()); }

        }

        public static Uri ImageEditRightDown
        {
            get { return CreateUri(beltetra.iid.bym()); }

        }

        public static Uri ImageEditRightUp
        {
            get { return CreateUri(beltetra.iid.byN()); }

        }

        public static Uri ImageEditUp
        {
            get { return CreateUri(beltetra.iid.byn()); }

        }

        public static Uri ImageEditArrow
        {
            get { return CreateUri(beltetra.iid.byO()); }

        }

        public static Uri ImageEditCircle
        {
            get { return CreateUri(beltetra.iid.byo()); }

        }

        public static Uri ImageEditCursorFull
        {
            get { return CreateUri(beltetra.iid.byP()); }

        }

        public static Uri ImageEditLine
        {
            get { return CreateUri(beltetra.iid.byp()); }

        }

        public static Uri ImageEditRectangle
        {
            get { return CreateUri(beltetra.iid.byQ()); }

        }
        public static Uri ImageEditText
        {
            get { return CreateUri(beltetra.iid.byq()); }

        }

        public static Uri ImageEditTriangle
        {
            get { return CreateUri(beltetra.iid.byR()); }

        }

        /// <summary>
        /// Shares its name string with WizardPageRequirements, so both always resolve to the same
        /// Uri.
        /// </summary>
        public static Uri Warning
        {
            get { return CreateUri(beltetra.iid.bxx()); }

        }

        public static Uri Error
        {
            get { return CreateUri(beltetra.iid.byr()); }

        }

        public static Uri Failed
        {
            get { return CreateUri(beltetra.iid.byS()); }

        }

        public static Uri Ok
        {
            get { return CreateUri(beltetra.iid.bys()); }

        }

        public static Uri NotConfigured
        {
            get { return CreateUri(beltetra.iid.byT()); }

        }

        /// <summary>
        /// These plain Online and Offline addresses are separate from OnlineGreen and OfflineRed,
        /// each pair with its own name strings.
        /// </summary>
        public static Uri Online
        {
            get { return CreateUri(beltetra.iid.byt()); }

        }

        public static Uri Offline
        {
            get { return CreateUri(beltetra.iid.byU()); }

        }

        public static Uri GroupByTime
        {
            get { return CreateUri(beltetra.iid.byu()); }

        }

        public static Uri GroupByCustomer
        {
            get { return CreateUri(beltetra.iid.byV()); }

        }

        public static Uri Main_DocuBoard_Icon
        {
            get { return CreateUri(beltetra.iid.byv()); }

        }

        public static Uri Netzwerk_Gesamt
        {
            get { return CreateUri(beltetra.iid.byW()); }

        }

        public static Uri Netzwerk_Standalone
        {
            get { return CreateUri(beltetra.iid.byw()); }

        }

        public static Uri LocalMaschiene
        {
            get { return CreateUri(beltetra.iid.byX()); }

        }

        /// <summary>
        /// AdressCard returns this property, so that alias shows the same picture.
        /// </summary>
        public static Uri Mac
        {
            get { return CreateUri(beltetra.iid.byx()); }

        }

        public static Uri Deployment
        {
            get { return CreateUri(beltetra.iid.byY()); }

        }

        public static Uri PacketManagement
        {
            get { return CreateUri(beltetra.iid.byy()); }

        }

        public static Uri Linux
        {
            get { return CreateUri(beltetra.iid.byZ()); }

        }

        public static Uri ExchangeDB
        {
            get { return CreateUri(beltetra.iid.byz()); }

        }

        public static Uri Mailbox
        {
            get { return CreateUri(beltetra.iid.bZA()); }

        }

        public static Uri Monitoring
        {
            get { return CreateUri(beltetra.iid.bZa()); }

        }

        public static Uri MailboxPermission
        {
            get { return CreateUri(beltetra.iid.bZB()); }

        }

        public static Uri Statistic
        {
            get { return CreateUri(beltetra.iid.bZb()); }

        }

        public static Uri Linie
        {
            get { return CreateUri(beltetra.iid.bZC()); }

        }

        public static Uri Laden
        {
            get { return CreateUri(beltetra.iid.bZc()); }

        }

        public static Uri Auswahl
        {
            get { return CreateUri(beltetra.iid.bZD()); }

        }

        public static Uri Alerts
        {
            get { return CreateUri(beltetra.iid.bZd()); }

        }

        /// <summary>
        /// Images.AD wraps this address as a bitmap.
        /// </summary>
        public static Uri Active_Directory
        {
            get { return CreateUri(beltetra.iid.bZE()); }

        }

        public static Uri DHCP_Server
        {
            get { return CreateUri(beltetra.iid.bZe()); }

        }

        public static Uri Server
        {
            get { return CreateUri(beltetra.iid.bZF()); }

        }

        public static Uri DHCPSubnetz
        {
            get { return CreateUri(beltetra.iid.bZf()); }

        }

        public static Uri DHCPIP
        {
            get { return CreateUri(beltetra.iid.bZG()); }

        }

        public static Uri Exchange_Server
        {
            get { return CreateUri(beltetra.iid.bZg()); }

        }

        public static Uri Netzwerkplaene
        {
            get { return CreateUri(beltetra.iid.bZH()); }

        }

        public static Uri SQL_Server
        {
            get { return CreateUri(beltetra.iid.bZh()); }

        }

        public static Uri DHCPLease
        {
            get { return CreateUri(beltetra.iid.bZI()); }

        }

        public static Uri Authentifizierung
        {
            get { return CreateUri(beltetra.iid.bZi()); }

        }

        public static Uri SNMP
        {
            get { return CreateUri(beltetra.iid.bZJ()); }

        }

        public static Uri Windows
        {
            get { return CreateUri(beltetra.iid.bZj()); }

        }

        /// <summary>
        /// Also returned by Customer16 and wrapped by Images.Customer, so a change here reaches
        /// both.
        /// </summary>
        public static Uri Customer
        {
            get { return CreateUri(beltetra.iid.bZK()); }

        }

        public static Uri Abschlussbericht
        {
            get { return CreateUri(beltetra.iid.bZk()); }

        }

        public static Uri DNS
        {
            get { return CreateUri(beltetra.iid.bZL()); }

        }

        public static Uri IIS
        {
            get { return CreateUri(beltetra.iid.bZl()); }

        }

        public static Uri Status
        {
            get { return CreateUri(beltetra.iid.bZM()); }

        }

        public static Uri PleasantPasswordServer
        {
            get { return CreateUri(beltetra.iid.bZm()); }

        }

        public static Uri Report
        {
            get { return CreateUri(beltetra.iid.bZN()); }

        }

        public static Uri GruppeReports
        {
            get { return CreateUri(beltetra.iid.bZn()); }

        }

        public static Uri Zusammenfassung
        {
            get { return CreateUri(beltetra.iid.bZO()); }

        }

        /// <summary>
        /// Domain16 returns this property, so that alias follows it.
        /// </summary>
        public static Uri Domaene
        {
            get { return CreateUri(beltetra.iid.bZo()); }
        }

        public static Uri ApplicationServer
        {
            get { return CreateUri(beltetra.iid.bZP()); }

        }

        public static Uri Settings
        {
            get { return CreateUri(beltetra.iid.bZp()); }

        }

        public static Uri Jobcenter
        {
            get { return CreateUri(beltetra.iid.bZQ()); }

        }

        public static Uri Systeme
        {
            get { return CreateUri(beltetra.iid.bZq()); }

        }

        public static Uri Networkservices
        {
            get { return CreateUri(beltetra.iid.bZR()); }

        }

        public static Uri WebserviceSettings
        {
            get { return CreateUri(beltetra.iid.bZr()); }

        }

        public static Uri Updates
        {
            get { return CreateUri(beltetra.iid.bZS()); }
        }

        public static Uri Patches
        {
            get { return CreateUri(beltetra.iid.bZs()); }

        }

        public static Uri Partitionen
        {
            get { return CreateUri(beltetra.iid.bZT()); }

        }

        public static Uri Festplatte
        {
            get { return CreateUri(beltetra.iid.bZt()); }

        }

        public static Uri Dienste
        {
            get { return CreateUri(beltetra.iid.bZU()); }

        }

        public static Uri Betriebssystem
        {
            get { return CreateUri(beltetra.iid.bZu()); }

        }

        public static Uri Anwendungen
        {
            get { return CreateUri(beltetra.iid.bZV()); }

        }

        public static Uri Software
        {
            get { return CreateUri(beltetra.iid.bZv()); }

        }

        public static Uri Treiber
        {
            get { return CreateUri(beltetra.iid.bZW()); }

        }

        public static Uri Hardware
        {
            get { return CreateUri(beltetra.iid.bZw()); }

        }

        public static Uri PowershellCategory
        {
            get { return CreateUri(beltetra.iid.bZX()); }

        }

        public static Uri Visio
        {
            get { return CreateUri(beltetra.iid.bZx()); }
        }

        public static Uri Speichern
        {
            get { return CreateUri(beltetra.iid.bZY()); }
        }

        public static Uri Vorlage
        {
            get { return CreateUri(beltetra.iid.bZy()); }
        }

        public static Uri Icon_Ablehnen
        {
            get { return CreateUri(beltetra.iid.bZZ()); }

        }

        public static Uri Icon_Freigeben
        {
            get { return CreateUri(beltetra.iid.bZz()); }

        }

        public static Uri Veeam
        {
            get { return CreateUri(beltetra.iid.bzA()); }

        }

        public static Uri EvteTo
        {
            get { return CreateUri(beltetra.iid.bza()); }

        }

        public static Uri Symantec
        {
            get { return CreateUri(beltetra.iid.bzB()); }

        }

        public static Uri Acronis
        {
            get { return CreateUri(beltetra.iid.bzb()); }

        }

        public static Uri Arcserve
        {
            get { return CreateUri(beltetra.iid.bzC()); }

        }

        public static Uri Backups
        {
            get { return CreateUri(beltetra.iid.bzc()); }

        }

        public static Uri BackupsLight
        {
            get { return CreateUri(beltetra.iid.bzD()); }

        }

        public static Uri OrgUnit
        {
            get { return CreateUri(beltetra.iid.bzd()); }
        }

        /// <summary>
        /// Reads the same name string as Folder, so Documents and Folder give equal URIs. The
        /// singular Document is a separate address.
        /// </summary>
        public static Uri Documents
        {
            get { return CreateUri(beltetra.iid.bYf()); }
        }

        public static Uri Edit
        {
            get { return CreateUri(beltetra.iid.bzE()); }
        }

        public static Uri View
        {
            get { return CreateUri(beltetra.iid.bze()); }
        }

        public static Uri Diagramm
        {
            get { return CreateUri(beltetra.iid.bzF()); }
        }

        public static Uri HyperV
        {
            get { return CreateUri(beltetra.iid.bzf()); }
        }

        public static Uri EvteToClient
        {
            get { return CreateUri(beltetra.iid.bzG()); }
        }

        public static Uri EvteToServer
        {
            get { return CreateUri(beltetra.iid.bzg()); }
        }

        public static Uri Process
        {
            get { return CreateUri(beltetra.iid.bzH()); }
        }

        public static Uri Document
        {
            get { return CreateUri(beltetra.iid.bzh()); }
        }

        public static Uri ImageDocumentation
        {
            get { return CreateUri(beltetra.iid.bzI()); }
        }

        public static Uri SmilyTraurig
        {
            get { return CreateUri(beltetra.iid.bzi()); }
        }

        public static Uri PDF
        {
            get { return CreateUri(beltetra.iid.bzJ()); }
        }

        public static Uri Word
        {
            get { return CreateUri(beltetra.iid.bzj()); }
        }

        public static Uri Excel
        {
            get { return CreateUri(beltetra.iid.bzK()); }
        }

        public static Uri Bild
        {
            get { return CreateUri(beltetra.iid.bzk()); }
        }

        public static Uri Text
        {
            get { return CreateUri(beltetra.iid.bzL()); }
        }

        public static Uri Unbekannt
        {
            get { return CreateUri(beltetra.iid.bzl()); }
        }

        /// <summary>
        /// Images.Delete wraps this address, so the bitmap used for deleting follows this name
        /// string.
        /// </summary>
        public static Uri IconEntfernen
        {
            get { return CreateUri(beltetra.iid.bzM()); }

        }

        public static Uri PrinterCountBlack
        {
            get { return CreateUri(beltetra.iid.bzm()); }

        }

        public static Uri PrinterCountColor
        {
            get { return CreateUri(beltetra.iid.bzN()); }

        }

        /// <summary>
        /// InfoAdd16 returns this property unchanged, so it shows the plain info picture.
        /// </summary>
        public static Uri Info
        {
            get { return CreateUri(beltetra.iid.bzn()); }
        }
        /// <summary>
        /// Images.Rating wraps this address as a bitmap.
        /// </summary>
        public static Uri Favorit
        {
            get { return CreateUri(beltetra.iid.bzO()); }
        }

        public static Uri OwnInventar
        {
            get { return CreateUri(beltetra.iid.bzo()); }
        }

        public static Uri RemoteManagerConnect
        {
            get { return CreateUri(beltetra.iid.bzP()); }
        }

        public static Uri RemoteManagerDisconnect
        {
            get { return CreateUri(beltetra.iid.bzp()); }
        }

        public static Uri RemoteManagerConnection
        {
            get { return CreateUri(beltetra.iid.bzQ()); }
        }

        public static Uri RemoteManagerNewConnection
        {
            get { return CreateUri(beltetra.iid.bzq()); }
        }

        public static Uri RDP
        {
            get { return CreateUri(beltetra.iid.bzR()); }
        }
        public static Uri Partnerschaft
        {
            get { return CreateUri(beltetra.iid.bzr()); }
        }

        public static Uri RAM
        {
            get { return CreateUri(beltetra.iid.bzS()); }

        }

        public static Uri CPU
        {
            get { return CreateUri(beltetra.iid.bzs()); }

        }

        public static Uri VideoController
        {
            get { return CreateUri(beltetra.iid.bzT()); }

        }

        public static Uri LogicalDevice
        {
            get { return CreateUri(beltetra.iid.bzt()); }

        }

        public static Uri Mainboard
        {
            get { return CreateUri(beltetra.iid.bzU()); }

        }

        public static Uri NetworkAdapter
        {
            get { return CreateUri(beltetra.iid.bzu()); }

        }

        public static Uri PhysicalDevice
        {
            get { return CreateUri(beltetra.iid.bzV()); }

        }

        public static Uri USB
        {
            get { return CreateUri(beltetra.iid.bzv()); }

        }

        public static Uri RAID
        {
            get { return CreateUri(beltetra.iid.bzW()); }

        }

        public static Uri MIBImport
        {
            get { return CreateUri(beltetra.iid.bzw()); }
        }

        public static Uri NewPackage
        {
            get { return CreateUri(beltetra.iid.bzX()); }

        }

        public static Uri SavePackage
        {
            get { return CreateUri(beltetra.iid.bzx()); }

        }

        public static Uri DeletePackage
        {
            get { return CreateUri(beltetra.iid.bzY()); }

        }

        public static Uri EditPackageSources
        {
            get { return CreateUri(beltetra.iid.bzy()); }

        }

        public static Uri NewVersion
        {
            get { return CreateUri(beltetra.iid.bzZ()); }

        }

        public static Uri DeleteVersion
        {
            get { return CreateUri(beltetra.iid.bzz()); }

        }

        public static Uri SaveVersion
        {
            get { return CreateUri(beltetra.iid.CAA()); }

        }

        public static Uri ComplianceManagement
        {
            get { return CreateUri(beltetra.iid.CAa()); }
        }

        public static Uri Checklist
        {
            get { return CreateUri(beltetra.iid.CAB()); }

        }

        public static Uri Suggestion
        {
            get { return CreateUri(beltetra.iid.CAb()); }

        }

        public static Uri Abschließen
        {
            get { return CreateUri(beltetra.iid.CAC()); }
        }

        public static Uri Cancel
        {
            get { return CreateUri(beltetra.iid.CAc()); }
        }

        public static Uri Play
        {
            get { return CreateUri(beltetra.iid.CAD()); }

        }

        public static Uri Stop
        {
            get { return CreateUri(beltetra.iid.CAd()); }

        }

        public static Uri Pause
        {
            get { return CreateUri(beltetra.iid.CAE()); }

        }

        public static Uri Neu
        {
            get { return CreateUri(beltetra.iid.CAe()); }
        }

        public static Uri Löschen
        {
            get { return CreateUri(beltetra.iid.CAF()); }
        }

        public static Uri Notiz
        {
            get { return CreateUri(beltetra.iid.CAf()); }
        }

        public static Uri Hotline
        {
            get { return CreateUri(beltetra.iid.CAG()); }

        }

        public static Uri OsFeatures
        {
            get { return CreateUri(beltetra.iid.CAg()); }

        }

        /// <summary>
        /// Client16 returns this property and Images.ClientAdministration wraps it, so both follow
        /// this name string.
        /// </summary>
        public static Uri ClientAdministration
        {
            get { return CreateUri(beltetra.iid.CAH()); }

        }

        public static Uri ExcelSmall
        {
            get { return CreateUri(beltetra.iid.CAh()); }

        }

        public static Uri Resources
        {
            get { return CreateUri(beltetra.iid.CAI()); }

        }

        public static Uri AuthorisationAnalysis
        {
            get
            {
                return CreateUri(beltetra.iid.CAi());
            }
        }

        public static Uri Monitors
        {
            get
            {
                return CreateUri(beltetra.iid.CAJ());
            }
        }

        public static Uri HDD
        {
            get
            {
                return CreateUri(beltetra.iid.CAj());
            }
        }

        public static Uri Notification
        {
            get { return CreateUri(beltetra.iid.CAK()); }
        }

        public static Uri FilterSmall
        {
            get { return CreateUri(beltetra.iid.CAk()); }
        }

        public static Uri Action
        {
            get { return CreateUri(beltetra.iid.CAL()); }
        }

        /// <summary>
        /// Shares its name string with DriverDepotIsDefaultVersion, so both give the same Uri.
        /// </summary>
        public static Uri CloseTicket
        {
            get { return CreateUri(beltetra.iid.bYO()); }
        }

        /// <summary>
        /// Shares its name string with Remove, so both give the same Uri.
        /// </summary>
        public static Uri Close
        {
            get { return CreateUri(beltetra.iid.bYw()); }
        }

        public static Uri ShowAllChecks
        {
            get { return CreateUri(beltetra.iid.CAl()); }
        }

        public static Uri EditTicket
        {
            get { return CreateUri(beltetra.iid.CAM()); }
        }

        public static Uri ForwardTicket
        {
            get { return CreateUri(beltetra.iid.CAm()); }
        }

        public static Uri Ticket
        {
            get { return CreateUri(beltetra.iid.CAN()); }
        }

        public static Uri Mail
        {
            get { return CreateUri(beltetra.iid.CAn()); }
        }

        public static Uri Save
        {
            get { return CreateUri(beltetra.iid.CAO()); }
        }

        /// <summary>
        /// Shares its name string with OwnPackageCopyFile, so both give the same Uri.
        /// </summary>
        public static Uri Duplicate
        {
            get { return CreateUri(beltetra.iid.byc()); }
        }

        public static Uri SendReport
        {
            get { return CreateUri(beltetra.iid.CAo()); }
        }

        public static Uri Time
        {
            get { return CreateUri(beltetra.iid.CAP()); }
        }

        public static Uri Classification
        {
            get { return CreateUri(beltetra.iid.CAp()); }
        }

        public static Uri ClassificationSmall
        {
            get { return CreateUri(beltetra.iid.CAQ()); }
        }

        /// <summary>
        /// Each period has its own address. No getter takes a period value, so code that maps a
        /// period to an icon needs its own switch, in the way GetImageByBradefenObjectKindNumeric
        /// maps object kinds.
        /// </summary>
        public static Uri Day
        {
            get { return CreateUri(beltetra.iid.CAq()); }
        }

        public static Uri Month
        {
            get { return CreateUri(beltetra.iid.CAR()); }
        }

        public static Uri Week
        {
            get { return CreateUri(beltetra.iid.CAr()); }
        }

        public static Uri Quarter
        {
            get { return CreateUri(beltetra.iid.CAS()); }
        }

        public static Uri Year
        {
            get { return CreateUri(beltetra.iid.CAs()); }
        }

        public static Uri ArrowLeft
        {
            get { return CreateUri(beltetra.iid.CAT()); }
        }

        public static Uri ArrowCenter
        {
            get { return CreateUri(beltetra.iid.CAt()); }
        }

        public static Uri ArrowRight
        {
            get { return CreateUri(beltetra.iid.CAU()); }
        }

        public static Uri IndividuallyView
        {
            get { return CreateUri(beltetra.iid.CAu()); }
        }

        /// <summary>
        /// Shares its name string with DriverDepotEdit, so both give the same Uri.
        /// </summary>
        public static Uri EditPencil
        {
            get { return CreateUri(beltetra.iid.bYq()); }
        }

        public static Uri LicenseManager
        {
            get { return CreateUri(beltetra.iid.CAV()); }
        }

        public static Uri Link
        {
            get { return CreateUri(beltetra.iid.CAv()); }
        }
        public static Uri Box
        {
            get { return CreateUri(beltetra.iid.CAW()); }
        }

        public static Uri FolderWithFile
        {
            get { return CreateUri(beltetra.iid.CAw()); }
        }

        public static Uri RemoveSoftware
        {
            get { return CreateUri(beltetra.iid.CAX()); }
        }

        public static Uri OwnPackage
        {
            get { return CreateUri(beltetra.iid.CAx()); }
        }

        public static Uri Igel
        {
            get { return CreateUri(beltetra.iid.CAY()); }
        }

        /// <summary>
        /// Also the address behind Images.Add. Its name string with Colored16x16 is shared by five
        /// DriverDepot add entries, so all of them show this picture.
        /// </summary>
        public static Uri Add
        {
            get { return CreateDxUri(beltetra.iid.bYP(), ImageType.Colored16x16); }
        }

        /// <summary>
        /// Apply and Clear, like Add, come from the DevExpress images assembly in the 16x16 colored
        /// folder, each with its own name getter.
        /// </summary>
        public static Uri Apply
        {
            get { return CreateDxUri(beltetra.iid.CAy(), ImageType.Colored16x16); }
        }

        public static Uri Clear
        {
            get { return CreateDxUri(beltetra.iid.CAZ(), ImageType.Colored16x16); }
        }

        public static Uri Zoom
        {
            get { return CreateUri(beltetra.iid.CAz()); }
        }

        /// <summary>
        /// Asks for Bitmap, which ImageTypeToPath maps to the same folder string as Colored. Only
        /// Table and Calendar use this type.
        /// </summary>
        public static Uri Calendar
        {
            get { return CreateDxUri(beltetra.iid.CaA(), ImageType.Bitmap); }
        }

        public static Uri LightBulb
        {
            get { return CreateUri(beltetra.iid.Caa()); }
        }

        public static Uri CD
        {
            get { return CreateUri(beltetra.iid.CaB()); }
        }
        public static Uri USBStick
        {
            get { return CreateUri(beltetra.iid.Cab()); }
        }

        public static Uri ZenvirixUpdater
        {
            get { return CreateUri(beltetra.iid.CaC()); }
        }

        public static Uri AntiVirus
        {
            get { return CreateUri(beltetra.iid.Cac()); }
        }

        public static Uri MonActivityFeedChecklist
        {
            get { return CreateUri(beltetra.iid.CaD()); }
        }

        public static Uri MonActivityFeedDevelopment
        {
            get { return CreateUri(beltetra.iid.Cad()); }
        }

        public static Uri MonActivityFeedInventory
        {
            get { return CreateUri(beltetra.iid.CaE()); }
        }

        public static Uri MonActivityFeedMonitoring
        {
            get { return CreateUri(beltetra.iid.Cae()); }
        }

        public static Uri MonActivityFeedPatchmanagement
        {
            get { return CreateUri(beltetra.iid.CaF()); }
        }

        public static Uri MonActivityFeedSecurity
        {
            get { return CreateUri(beltetra.iid.Caf()); }
        }

        /// <summary>
        /// WPF recognizes a static event with this name and this handler type as the change notice
        /// for bindings to static properties of the class. In this class it is raised only through
        /// NotifyStaticPropertyChanged.
        /// </summary>
        public static event EventHandler<PropertyChangedEventArgs> StaticPropertyChanged;

        /// <summary>
        /// Called by Features for every static property change it reports. It filters for one
        /// property name and forwards only that one, so other Features changes cause no re-read of
        /// the addresses here.
        /// </summary>
        private static void FeaturesOnStaticPropertyChanged(object sender,
            PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // string == is an ordinal, case-sensitive comparison, so only a PropertyName that
            // exactly equals the aGT() string is forwarded. All other notifications end here.
            if (propertyChangedEventArgs.PropertyName == beltetra.iid.aGT())
            {
                // Re-raised under the name from CaG(), a property of this class, so bindings on
                // that property read it again. The sender and the original Features property name
                // are not passed on.
                NotifyStaticPropertyChanged(beltetra.iid.CaG());
            }
        }

        /// <summary>
        /// Every plain address is the base string from Cag() followed by the given name. For
        /// WinGetIcon, bwj() supplies the name, and the Uri is parsed from the two joined together.
        /// A null name adds nothing in C# concatenation, leaving the base alone.
        /// </summary>
        private static Uri CreateUri(string resourceName)
        {
            // new Uri(string) accepts only an absolute address. A combined string it cannot parse
            // throws UriFormatException from the getter that called this method.
            return new Uri(beltetra.iid.Cag() + resourceName);
        }

        /// <summary>
        /// Builds addresses into the assembly that defines DXImages rather than from the Cag()
        /// base. Every call in this class passes a type explicitly, so the Colored default is not
        /// used here.
        /// </summary>
        private static Uri CreateDxUri(string resourceName, ImageType type = ImageType.Colored)
        {
            // string.Format receives the folder string from ImageTypeToPath as argument 0 and the
            // name as argument 1 of the Du() format. A format that referred to any higher index
            // would throw FormatException. The resulting path is turned into a resource Uri for
            // that assembly.
            return AssemblyHelper.GetResourceUri(
                typeof(DXImages).Assembly,
                string.Format(beltetra.iid.Du(), ImageTypeToPath(type), resourceName)
            );
        }

        /// <summary>
        /// The Cloud addresses are six separate name strings. None is derived from CloudUpload, so
        /// each action icon is changed on its own.
        /// </summary>
        public static Uri CloudUpload
        {
            get { return CreateUri(beltetra.iid.CaH()); }

        }

        public static Uri CloudPlus
        {
            get { return CreateUri(beltetra.iid.Cah()); }

        }

        public static Uri CloudArrowUp
        {
            get { return CreateUri(beltetra.iid.CaI()); }

        }

        public static Uri CloudSettings
        {
            get { return CreateUri(beltetra.iid.Cai()); }

        }

        public static Uri CloudRemove
        {
            get { return CreateUri(beltetra.iid.CaJ()); }

        }

        public static Uri CloudRefresh
        {
            get { return CreateUri(beltetra.iid.Caj()); }

        }

        public static Uri AccountKey
        {
            get { return CreateUri(beltetra.iid.CaK()); }

        }

        public static Uri MonitorArrowDown
        {
            get { return CreateUri(beltetra.iid.Cak()); }

        }

        public static Uri AccountEdit
        {
            get { return CreateUri(beltetra.iid.CaL()); }

        }

        public static Uri Renew
        {
            get { return CreateUri(beltetra.iid.Cal()); }

        }

        public static Uri Design
        {
            get { return CreateUri(beltetra.iid.CaM()); }

        }

        public static Uri FileRemove
        {
            get { return CreateUri(beltetra.iid.Cam()); }

        }

        public static Uri ScheduleEdit
        {
            get { return CreateUri(beltetra.iid.CaN()); }

        }

        public static Uri RemoveDevice
        {
            get { return CreateUri(beltetra.iid.Can()); }

        }

        public static Uri StorageVault
        {
            get { return CreateUri(beltetra.iid.CaO()); }

        }

        public static Uri TimelineVault
        {
            get { return CreateUri(beltetra.iid.Cao()); }

        }

        public static Uri SyncBranding
        {
            get { return CreateUri(beltetra.iid.CaP()); }

        }

        public static Uri CometSupport
        {
            get { return CreateUri(beltetra.iid.Cap()); }

        }

        public static Uri Counter
        {
            get { return CreateUri(beltetra.iid.CaQ()); }

        }

        public static Uri Pencil
        {
            get { return CreateUri(beltetra.iid.Caq()); }
        }

        public static Uri BitdefenderLogo
        {
            get { return CreateUri(beltetra.iid.CaR()); }
        }

        public static Uri BitdefenderLogoDisabled
        {
            get { return CreateUri(beltetra.iid.Car()); }
        }

        public static Uri GDataLogo
        {
            get { return CreateUri(beltetra.iid.CaS()); }
        }

        public static Uri GDataLogoDisabled
        {
            get { return CreateUri(beltetra.iid.Cas()); }
        }

        /// <summary>
        /// The Mon dashboard, lost-and-found and restart icons exist only in a 16 size here.
        /// MonRestartRed16 is a separate file rather than a tinted MonRestart16.
        /// </summary>
        public static Uri MonDashboard16
        {
            get { return CreateUri(beltetra.iid.CaT()); }
        }

        public static Uri MonLostAndFound16
        {
            get { return CreateUri(beltetra.iid.Cat()); }
        }

        public static Uri MonRestart16
        {
            get { return CreateUri(beltetra.iid.CaU()); }
        }

        public static Uri MonRestartRed16
        {
            get { return CreateUri(beltetra.iid.Cau()); }
        }

        public static Uri MonNew16
        {
            get { return CreateUri(beltetra.iid.CaV()); }
        }

        public static Uri MonNew32
        {
            get { return CreateUri(beltetra.iid.Cav()); }
        }

        public static Uri MonEdit16
        {
            get { return CreateUri(beltetra.iid.CaW()); }
        }

        public static Uri MonEdit32
        {
            get { return CreateUri(beltetra.iid.Caw()); }
        }

        public static Uri MonDelete16
        {
            get { return CreateUri(beltetra.iid.CaX()); }
        }

        public static Uri MonDelete32
        {
            get { return CreateUri(beltetra.iid.Cax()); }
        }

        /// <summary>
        /// The MonXxxIcon32 and MonXxxIcon16 properties form pairs, each reading its own getter, so
        /// a 16-pixel list and a 32-pixel toolbar get separate files. MonScriptIcon sits between
        /// the two PowerShell sizes and has no size suffix and no partner.
        /// </summary>
        public static Uri MonApplicationIcon32
        {
            get { return CreateUri(beltetra.iid.CaY()); }
        }

        public static Uri MonApplicationIcon16
        {
            get { return CreateUri(beltetra.iid.Cay()); }
        }

        public static Uri MonEventlogIcon32
        {
            get { return CreateUri(beltetra.iid.CaZ()); }
        }

        public static Uri MonEventlogIcon16
        {
            get { return CreateUri(beltetra.iid.Caz()); }
        }

        public static Uri MonFileSizeIcon32
        {
            get { return CreateUri(beltetra.iid.CBA()); }
        }

        public static Uri MonFileSizeIcon16
        {
            get { return CreateUri(beltetra.iid.CBa()); }
        }

        public static Uri MonHardDriveIcon32
        {
            get { return CreateUri(beltetra.iid.CBB()); }
        }

        public static Uri MonHardDriveIcon16
        {
            get { return CreateUri(beltetra.iid.CBb()); }
        }

        public static Uri MonHttpIcon32
        {
            get { return CreateUri(beltetra.iid.CBC()); }
        }

        public static Uri MonHttpIcon16
        {
            get { return CreateUri(beltetra.iid.CBc()); }
        }

        public static Uri MonLoginFailedIcon32
        {
            get { return CreateUri(beltetra.iid.CBD()); }
        }

        public static Uri MonLoginFailedIcon16
        {
            get { return CreateUri(beltetra.iid.CBd()); }
        }

        public static Uri MonPatchesIcon32
        {
            get { return CreateUri(beltetra.iid.CBE()); }
        }

        public static Uri MonPatchesIcon16
        {
            get { return CreateUri(beltetra.iid.CBe()); }
        }

        public static Uri MonPerformanceIcon32
        {
            get { return CreateUri(beltetra.iid.CBF()); }
        }

        public static Uri MonPerformanceIcon16
        {
            get { return CreateUri(beltetra.iid.CBf()); }
        }

        public static Uri MonPingIcon32
        {
            get { return CreateUri(beltetra.iid.CBG()); }
        }

        public static Uri MonPingIcon16
        {
            get { return CreateUri(beltetra.iid.CBg()); }
        }

        public static Uri MonWindowsServiceIcon32
        {
            get { return CreateUri(beltetra.iid.CBH()); }
        }

        public static Uri MonWindowsServiceIcon16
        {
            get { return CreateUri(beltetra.iid.CBh()); }
        }

        public static Uri MonAntivirusIcon32
        {
            get { return CreateUri(beltetra.iid.CBI()); }
        }

        public static Uri MonAntivirusIcon16
        {
            get { return CreateUri(beltetra.iid.CBi()); }
        }

        public static Uri MonBackupIcon32
        {
            get { return CreateUri(beltetra.iid.CBJ()); }
        }

        public static Uri MonBackupIcon16
        {
            get { return CreateUri(beltetra.iid.CBj()); }
        }

        public static Uri MonHyperVIcon32
        {
            get { return CreateUri(beltetra.iid.CBK()); }
        }

        public static Uri MonHyperVIcon16
        {
            get { return CreateUri(beltetra.iid.CBk()); }
        }

        public static Uri MonMSBackupIcon32
        {
            get { return CreateUri(beltetra.iid.CBL()); }
        }

        public static Uri MonMSBackupIcon16
        {
            get { return CreateUri(beltetra.iid.CBl()); }
        }

        public static Uri MonPowerShellIcon32
        {
            get { return CreateUri(beltetra.iid.CBM()); }
        }

        public static Uri MonScriptIcon
        {
            get { return CreateUri(beltetra.iid.CBm()); }
        }
        public static Uri MonPowerShellIcon16
        {
            get { return CreateUri(beltetra.iid.CBN()); }
        }

        public static Uri MonSmartIcon32
        {
            get { return CreateUri(beltetra.iid.CBn()); }
        }

        public static Uri MonSmartIcon16
        {
            get { return CreateUri(beltetra.iid.CBO()); }
        }

        public static Uri MonSnmpIcon32
        {
            get { return CreateUri(beltetra.iid.CBo()); }
        }

        public static Uri MonSnmpIcon16
        {
            get { return CreateUri(beltetra.iid.CBP()); }
        }

        public static Uri MonSqlIcon32
        {
            get { return CreateUri(beltetra.iid.CBp()); }
        }

        public static Uri MonSqlIcon16
        {
            get { return CreateUri(beltetra.iid.CBQ()); }
        }

        public static Uri MonSslIcon32
        {
            get { return CreateUri(beltetra.iid.CBq()); }
        }

        public static Uri MonSslIcon16
        {
            get { return CreateUri(beltetra.iid.CBR()); }
        }

        public static Uri MonVendorWarrantyIcon32
        {
            get { return CreateUri(beltetra.iid.CBr()); }
        }

        public static Uri MonVendorWarrantyIcon16
        {
            get { return CreateUri(beltetra.iid.CBS()); }
        }

        public static Uri MonEvteToIcon32
        {
            get { return CreateUri(beltetra.iid.CBs()); }
        }

        public static Uri MonEvteToIcon16
        {
            get { return CreateUri(beltetra.iid.CBT()); }
        }

        public static Uri SecurePoint
        {
            get { return CreateUri(beltetra.iid.CBt()); }
        }

        public static Uri MonInfo
        {
            get { return CreateUri(beltetra.iid.CBU()); }
        }

        /// <summary>
        /// The MonCheck states Ok, Warning, Error and NotExecuted are separate from the general Ok,
        /// Warning and Error addresses, so a check's status icon does not change when those change.
        /// </summary>
        public static Uri MonCheckOk
        {
            get { return CreateUri(beltetra.iid.CBu()); }
        }

        public static Uri MonCheckWarning
        {
            get { return CreateUri(beltetra.iid.CBV()); }
        }

        public static Uri MonCheckError
        {
            get { return CreateUri(beltetra.iid.CBv()); }
        }

        public static Uri MonCheckNotExecuted
        {
            get { return CreateUri(beltetra.iid.CBW()); }
        }

        public static Uri PopOut
        {
            get { return CreateUri(beltetra.iid.CBw()); }
        }

        public static Uri MonCollapseAll
        {
            get { return CreateUri(beltetra.iid.CBX()); }
        }

        /// <summary>
        /// The three logic operator icons MonAnd, MonOr and MonXor are separate files, and no
        /// getter selects one from an operator value.
        /// </summary>
        public static Uri MonAnd
        {
            get { return CreateUri(beltetra.iid.CBx()); }
        }

        public static Uri MonOr
        {
            get { return CreateUri(beltetra.iid.CBY()); }
        }

        public static Uri MonXor
        {
            get { return CreateUri(beltetra.iid.CBy()); }
        }

        public static Uri MonImportChecks
        {
            get { return CreateUri(beltetra.iid.CBZ()); }
        }

        public static Uri MonCleanDevice
        {
            get { return CreateUri(beltetra.iid.CBz()); }
        }

        /// <summary>
        /// Supremo16 returns this property and Images.SupRemoLogo wraps it, so both follow this
        /// name string.
        /// </summary>
        public static Uri SupRemoLogoImage
        {
            get { return CreateUri(beltetra.iid.CbA()); }
        }

        /// <summary>
        /// This uninstall variant has no alias and no wrapper in Images, so it is available only as
        /// a Uri.
        /// </summary>
        public static Uri SupRemoLogoUninstallImage
        {
            get { return CreateUri(beltetra.iid.Cba()); }
        }

        public static Uri SupRemoLogoLargeImage
        {
            get { return CreateUri(beltetra.iid.CbB()); }
        }

        public static Uri SupRemoLogoRepairImage
        {
            get { return CreateUri(beltetra.iid.Cbb()); }
        }

        public static Uri SupRemoLogoTimeLineOverviewImage
        {
            get { return CreateUri(beltetra.iid.CbC()); }
        }

        // The 16px icons of the SupRemo time line rows (SupremoTimeLineOverview.xaml).
        public static Uri Supremo16 => SupRemoLogoImage;

        /// <summary>
        /// Expression-bodied aliases read their target on every access, so each returns a fresh Uri
        /// equal to the target's and follows any change to the target's name string without being
        /// edited.
        /// </summary>
        public static Uri User16 => AdUser;

        /// <summary>
        /// Computer16 and PC16 both return SquidInkWorkstation, so they are always equal.
        /// </summary>
        public static Uri Computer16 => SquidInkWorkstation;

        public static Uri Customer16 => Customer;
        // The 16px column-header icons of the IP list (IpInformationView.xaml).
        public static Uri Client16 => ClientAdministration;

        public static Uri PC16 => SquidInkWorkstation;

        public static Uri IP16 => IP;

        /// <summary>
        /// Returns Mac unchanged, so the address card picture is the one Mac points at.
        /// </summary>
        public static Uri AdressCard => Mac;

        public static Uri Domain16 => Domaene;

        /// <summary>
        /// Returns the 16-size vendor warranty icon, so this alias follows that monitoring pair's
        /// small file.
        /// </summary>
        public static Uri Vendors16 => MonVendorWarrantyIcon16;

        /// <summary>
        /// Returns Neu, the same address that Images.Neu wraps.
        /// </summary>
        public static Uri NewIcon16 => Neu;

        /// <summary>
        /// Returns MonLostAndFound16, one of the Mon icons that exist only in a 16 size.
        /// </summary>
        public static Uri FoundEntry16 => MonLostAndFound16;

        public static Uri BadgeMedia16 => ItPlannerObjectCategory;

        public static Uri InfoAdd16 => Info;

        public static Uri TeamViewerLogoImage
        {
            get { return CreateUri(beltetra.iid.Cbc()); }
        }

        public static Uri TeamViewerGrayLogoImage
        {
            get { return CreateUri(beltetra.iid.CbD()); }
        }

        public static Uri WinUpdateConditional
        {
            get { return CreateUri(beltetra.iid.Cbd()); }
        }

        public static Uri WinUpdateHierarchical
        {
            get { return CreateUri(beltetra.iid.CbE()); }
        }

        /// <summary>
        /// Part of a group of documentation and export entries that all ask CreateDxUri for
        /// Colored16x16, so each resolves into the 16x16 colored folder of the DevExpress images
        /// assembly.
        /// </summary>
        public static Uri DocumentationRoot16
        {
            get { return CreateDxUri(beltetra.iid.Cbe(), ImageType.Colored16x16); }
        }

        public static Uri DocumentationRoot32
        {
            get { return CreateDxUri(beltetra.iid.CbF(), ImageType.Colored16x16); }
        }

        public static Uri Documentation16
        {
            get { return CreateDxUri(beltetra.iid.Cbf(), ImageType.Colored16x16); }
        }

        /// <summary>
        /// Uses a different name getter from Copy, although both ask for Colored16x16, so the two
        /// copy icons can point at different DevExpress files.
        /// </summary>
        public static Uri Copy16
        {
            get { return CreateDxUri(beltetra.iid.CbG(), ImageType.Colored16x16); }
        }

        public static Uri DocumentationPage16
        {
            get { return CreateDxUri(beltetra.iid.Cbg(), ImageType.Colored16x16); }
        }

        public static Uri Export16x16
        {
            get { return CreateDxUri(beltetra.iid.CbH(), ImageType.Colored16x16); }
        }

        public static Uri FalconSecureLogo
        {
            get { return CreateUri(beltetra.iid.Cbh()); }
        }

        /// <summary>
        /// Maps an ImageType to the folder string that CreateDxUri puts into its format. Colored,
        /// Bitmap and any value not listed all return the CbI() string. Gray16x16, Colored24x24,
        /// Colored16x16 and Colored32x32 each return their own string.
        /// </summary>
        private static string ImageTypeToPath(ImageType type)
        {
            switch (type)
            {
                case ImageType.Colored:
                    return beltetra.iid.CbI();
                // Bitmap shares the Colored folder string, so Table and Calendar resolve into the
                // same folder as a default-type request.
                case ImageType.Bitmap:
                    return beltetra.iid.CbI();
                case ImageType.Gray16x16:
                    return beltetra.iid.Cbi();
                case ImageType.Colored24x24:
                    return beltetra.iid.CbJ();
                // Every CreateDxUri call in this class except Phone16x16, Table and Calendar ends
                // here, so this is the folder string most DevExpress-based addresses depend on.
                case ImageType.Colored16x16:
                    return beltetra.iid.Cbj();
                case ImageType.Colored32x32:
                    return beltetra.iid.CbK();
                // Any other ImageType value falls back to the Colored folder string instead of
                // throwing, so an unsupported type still yields an address, in the default folder.
                default:
                    return beltetra.iid.CbI();
            }
        }
        public static Uri Calculator
        {
            get
            {
                return CreateDxUri(beltetra.iid.Cbk(), ImageType.Colored16x16);
            }
        }

        /// <summary>
        /// Maps six object kinds to existing address properties by reading them at call time, so
        /// each result follows that property's name string. Example:
        /// BradefenObjectKindNumeric.OperatingSystem returns Betriebssystem, and SQLInstance
        /// returns SQL_Server.
        /// </summary>
        public static Uri GetImageByBradefenObjectKindNumeric(BradefenObjectKindNumeric objectKind)
        {
            switch (objectKind)
            {
                case BradefenObjectKindNumeric.Software:
                    return ResourceLinks.Software;
                case BradefenObjectKindNumeric.SnmpNetworkAdapter:
                    return ResourceLinks.SNMP;
                case BradefenObjectKindNumeric.PhysicalDevice:
                    return ResourceLinks.PhysicalDevice;
                case BradefenObjectKindNumeric.EvteToServer:
                    return ResourceLinks.EvteToServer;
                case BradefenObjectKindNumeric.OperatingSystem:
                    return ResourceLinks.Betriebssystem;
                case BradefenObjectKindNumeric.SQLInstance:
                    return ResourceLinks.SQL_Server;
            }
            // Any kind without a case, such as one added to the enum later, returns null. Callers
            // must handle a null Uri, for example by showing no image.
            return null;
        }



        /// <summary>
        /// Raises StaticPropertyChanged with a null sender, as WPF expects for static property
        /// notices. In this class it is called only from FeaturesOnStaticPropertyChanged.
        /// </summary>
        private static void NotifyStaticPropertyChanged(string propertyName)
        {
            // Invoking an event with no handlers throws NullReferenceException, so it is raised
            // only when at least one binding or listener has subscribed.
            if (StaticPropertyChanged != null)
            {
                StaticPropertyChanged(null, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
