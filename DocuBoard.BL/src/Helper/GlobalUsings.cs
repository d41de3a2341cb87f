global using static DocuBoard.Common.Helper.ResultHelper;
