// Imported by WorkgroupInformationViewModel; no type of this part sits there.
namespace DocuBoard.WPF.Constants { }
