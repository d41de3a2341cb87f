/*
 * Two one-way-or-back WPF value converters. The first shifts an integer up by one for the view and
 * down by one on the way back. The second turns a FileSystemRights flag value into a list of label
 * and icon pairs. A broad right such as FullControl or Modify stands alone, while the narrower
 * rights are each listed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.AccessControl;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.PermissionWay
{
public class AddOneToIntValueConverter : IValueConverter
{
  public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
  {
    // Any value that is not a boxed int, including other numeric types, gives null here, and the
    // converter returns null.
    int? input = value as int?;
    if (input == null)
    {
      return null;
    }

    // Example: 0 becomes 1, and ConvertBack turns 1 into 0 again, so a round trip restores the
    // original.
    input += 1;
    return input;
  }

  public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
  {
    int? input = value as int?;
    if (input == null)
    {
      return null;
    }

    input -= 1;
    return input;
  }
}

public class PermissionTypeToImageSourceListConverter : IValueConverter
{
  public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
  {
    // A null value or a value that is not FileSystemRights returns null instead of an empty list.
    FileSystemRights? input = value as FileSystemRights?;
    if (input == null)
    {
      return null;
    }

    List<Tuple<string, ImageSource>> toReturn = new List<Tuple<string, ImageSource>>();

    // FullControl contains every other bit tested below, so it returns a single entry and skips
    // the remaining checks.
    if ((input & FileSystemRights.FullControl) == FileSystemRights.FullControl)
    {
      toReturn.Add(new Tuple<string, ImageSource>(LocalizedStrings.PermissionTypeToImageSourceListConverter_Convert_Vollzugriff, new BitmapImage(ResourceLinks.PermissionFullControl)));
      return toReturn;
    }
    // Modify also contains the Write, Delete and ReadAndExecute bits, so a value holding Modify
    // shows only this one entry.
    if ((input & FileSystemRights.Modify) == FileSystemRights.Modify)
    {
      toReturn.Add(new Tuple<string, ImageSource>(LocalizedStrings.PermissionTypeToImageSourceListConverter_Convert_Ändern, new BitmapImage(ResourceLinks.PermissionModify)));
      return toReturn;
    }
    // From here the checks are independent and can add several entries. Example: Write | Read
    // yields a Write entry, then a Read entry.
    if ((input & FileSystemRights.Write) == FileSystemRights.Write)
    {
      toReturn.Add(new Tuple<string, ImageSource>(LocalizedStrings.PermissionTypeToImageSourceListConverter_Convert_Schreiben, new BitmapImage(ResourceLinks.PermissionWrite)));
    }
    if ((input & FileSystemRights.Delete) == FileSystemRights.Delete)
    {
      toReturn.Add(new Tuple<string, ImageSource>(LocalizedStrings.Löschen, new BitmapImage(ResourceLinks.PermissionDelete)));
    }
    // ReadAndExecute contains the Read bits, so the else-if keeps Read from appearing a second
    // time.
    if ((input & FileSystemRights.ReadAndExecute) == FileSystemRights.ReadAndExecute)
    {
      toReturn.Add(new Tuple<string, ImageSource>(LocalizedStrings.PermissionTypeToImageSourceListConverter_Convert_LesenAusführen, new BitmapImage(ResourceLinks.PermissionReadAndExecute)));
    }
    else if ((input & FileSystemRights.Read) == FileSystemRights.Read)
    {
      toReturn.Add(new Tuple<string, ImageSource>(LocalizedStrings.PermissionTypeToImageSourceListConverter_Convert_Lesen, new BitmapImage(ResourceLinks.PermissionRead)));
    }

    // The list is empty when none of the tested bit sets is fully present.
    return toReturn;
  }

  public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
  {
    // Only the view-bound direction is supported.
    throw new NotSupportedException();
  }
}
}
