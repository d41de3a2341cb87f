/*
 * Edits one supplier's PDF scan configuration for a receipt kind. Seven named scan configs
 * (number, date, own order number, net sum, gross sum, freight, insurance) are deserialized from
 * the DTO's string fields, or given defaults when a field is null, and handed to a
 * PdfScannerConfigViewModel for editing. SaveToDTO writes them back by matching each config's Name
 * against the captions of the DTO's ReceiptKind, so ReceiptKind must be settled before matching.
 * SaveToXml and LoadFromXml move the same serialized strings through a string dictionary file
 * keyed by the DTO property names, while Name and Supplier together drive CanBeSave.
 */
using Bradefen.Controls.PdfScanning.Config;
using Bradefen.Controls.PdfScanning.Config.Serialization;
using Bradefen.Controls.PdfScanning.Controls;
using Bradefen.Controls.ReceiptDocumentsImport.Dialogs;
using Bradefen.Controls.ReceiptDocumentsImport.Interfaces;
using Bradefen.Data.WebServices.Accounts;
using Bradefen.Interfaces.Sales.Receipts.SupplierReceiptDocuments;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Receipts;
using DevExpress.Mvvm;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading.Tasks;

namespace Bradefen.Controls.ReceiptDocumentsImport.ViewModels
{
    public class SupplierPdfScanConfigsDTOViewModel : BindableBase
    {

        #region Properties 

        private readonly IReceiptDocumentsConnector _connector;

        private readonly SearchwordManagementDialogViewModel _searchwordManagementDialogViewModel;

        /// <summary>
        /// Created by LoadFromDto, which the constructor runs, so the other methods can rely on it
        /// being set. It holds the editable config list and the loaded example PDF.
        /// </summary>
        private PdfScannerConfigViewModel _pdfScannerConfigViewModel;

        private string _name;

        private AccountSearchItemDTO _supplier;

        /// <summary>
        /// The DTO being edited. SaveToDTO mutates and returns this same instance rather than
        /// building a new one.
        /// </summary>
        private SupplierPdfScanConfigsDTO _supplierPdfScanConfigsDTO;

        private bool _canBeSave;

        /// <summary>
        /// Taken from the dialog view model once at construction. It picks the ReceiptKind for a
        /// new DTO and overwrites ReceiptKind again in SaveToDTO.
        /// </summary>
        private ReceiptDocumentsConnectorMode _mode;

        public SupplierPdfScanConfigsDTO SupplierPdfScanConfigsDTO
        {
            get => _supplierPdfScanConfigsDTO;
            set => SetProperty(ref _supplierPdfScanConfigsDTO, value, nameof(SupplierPdfScanConfigsDTO));
        }

        /// <summary>
        /// Recomputed only by the Name and Supplier setters: true when Name has non-whitespace text
        /// and Supplier is non-null.
        /// </summary>
        public bool CanBeSave
        {
            get => _canBeSave;
            set => SetProperty(ref _canBeSave, value, nameof(CanBeSave));
        }

        public string Name
        {
            get => _name;
            set
            {
                // Stores the value first and then re-evaluates CanBeSave from it. The Supplier
                // setter runs the same check, so the flag follows whichever of the two changed
                // last.
                SetProperty(ref _name, value, nameof(Name));
                if (!string.IsNullOrWhiteSpace(Name) && Supplier != null)
                {
                    CanBeSave = true;
                }
                else
                {
                    CanBeSave = false;
                }
            }
        }
        public AccountSearchItemDTO Supplier
        {
            get => _supplier;
            set
            {
                // Same CanBeSave check as Name. SaveToDTO dereferences Supplier, so a save needs
                // it non-null, which a true CanBeSave implies.
                SetProperty(ref _supplier, value, nameof(Supplier));
                if (!string.IsNullOrWhiteSpace(Name) && Supplier != null)
                {
                    CanBeSave = true;
                }
                else
                {
                    CanBeSave = false;
                }
            }
        }      

        public PdfScannerConfigViewModel PdfScannerConfigViewModel
        {
            get => _pdfScannerConfigViewModel;
            set => SetProperty(ref _pdfScannerConfigViewModel, value, nameof(PdfScannerConfigViewModel));
        }

        #endregion

        public SupplierPdfScanConfigsDTOViewModel(SearchwordManagementDialogViewModel searchwordManagementDialogViewModel, IReceiptDocumentsConnector connector, SupplierPdfScanConfigsDTO supplierPdfScanConfigsDTO)
        {
            // The mode is read before the DTO is examined because a missing DTO gets its
            // ReceiptKind from it.
            _mode = searchwordManagementDialogViewModel.Mode;
            _connector = connector;
            _searchwordManagementDialogViewModel = searchwordManagementDialogViewModel;
            SupplierPdfScanConfigsDTO = supplierPdfScanConfigsDTO;

            // A null DTO means a new configuration, whose ReceiptKind is chosen from the mode
            // before any caption is looked up. A mode other than the three listed leaves the new
            // DTO's ReceiptKind at its default value.
            if(SupplierPdfScanConfigsDTO == null)
            {
                var config = new SupplierPdfScanConfigsDTO();

                if(_mode == ReceiptDocumentsConnectorMode.Invoices)
                {
                    config.ReceiptKind = SupplierPdfScanConfigsReceiptKind.SupplierOutgoingInvoice;
                }
                else if (_mode == ReceiptDocumentsConnectorMode.DeliveryLists)
                {
                    config.ReceiptKind = SupplierPdfScanConfigsReceiptKind.SupplierGoodsReceiptNote;
                }
                else if (_mode == ReceiptDocumentsConnectorMode.OrderConfirmation)
                {
                    config.ReceiptKind = SupplierPdfScanConfigsReceiptKind.SupplierOrderConfirmation;
                }

                SupplierPdfScanConfigsDTO = config;
            }

            // Must run after the DTO is settled, since default config names come from ReceiptKind;
            // it also creates PdfScannerConfigViewModel. The returned Task is already completed,
            // so ignoring it loses nothing.
            LoadFromDto();
        }

        /// <summary>
        /// Serializes each config whose Name matches one of the seven ReceiptKind captions under a
        /// fixed key, then writes the dictionary with DataContractSerializer, replacing any
        /// existing file. Configs with no matching name are left out. Two configs matching the same
        /// caption make Dictionary.Add throw before the file is created.
        /// </summary>
        public void SaveToXml(string filePath)
        {
            var dict = new Dictionary<string, string>();
            var serializer = new PdfScanConfigSerializer();

            // Each config's Name must be non-null, since Equals is called on it. The checks run in
            // order, so the first matching caption decides the key.
            foreach (var config in PdfScannerConfigViewModel.Configs.Select(configViewModel => configViewModel.Config))
            {
                if (config.Name.Equals(SupplierPdfScanConfigsDTO.ReceiptKind.GetNumberCaption()))
                {
                    dict.Add("InvoiceNumberPdfScanConfig", serializer.Serialize(config));
                }
                else if (config.Name.Equals(SupplierPdfScanConfigsDTO.ReceiptKind.GetDateCaption()))
                {
                    dict.Add("InvoiceDatePdfScanConfig", serializer.Serialize(config));
                }
                else if (config.Name.Equals(SupplierPdfScanConfigsDTO.ReceiptKind.GetOrderNumberCaption()))
                {
                    dict.Add("OwnPurchaseNumberPdfScanConfig", serializer.Serialize(config));
                }
                else if (config.Name.Equals(SupplierPdfScanConfigsDTO.ReceiptKind.GetNetSumCaption()))
                {
                    dict.Add("NetSumPdfScanConfig", serializer.Serialize(config));
                }
                else if (config.Name.Equals(SupplierPdfScanConfigsDTO.ReceiptKind.GetGrossSumCaption()))
                {
                    dict.Add("GrossSumNumberPdfScanConfig", serializer.Serialize(config));
                }
                else if (config.Name.Equals(SupplierPdfScanConfigsDTO.ReceiptKind.GetFreightCaption()))
                {
                    dict.Add("FreightPdfScanConfig", serializer.Serialize(config));
                }
                else if (config.Name.Equals(SupplierPdfScanConfigsDTO.ReceiptKind.GetInsuranceCaption()))
                {
                    dict.Add("InsurancePdfScanConfig", serializer.Serialize(config));
                }
            }
            // The keys equal the DTO's property names and must stay in step with the case labels
            // in LoadFromXml, which reads the file back as the same Dictionary<string, string>
            // type.
            using (var writer = File.Create(filePath))
            {
                var ser = new DataContractSerializer(dict.GetType());
                ser.WriteObject(writer, dict);
            }
        }

        /// <summary>
        /// Replaces the editable configs with those stored in filePath, and a missing file returns
        /// without changing anything. Unlike LoadFromDto, only keys present in the file yield a
        /// config, so a file holding three keys leaves three configs. Unknown keys are ignored, and
        /// a null value yields that kind's default config.
        /// </summary>
        public void LoadFromXml(string filePath)
        {
            if (!File.Exists(filePath)) return;
            Dictionary<string, string> dic = null;
            using (var reader = File.OpenRead(filePath))
            {
                // The cast assumes a file in the layout SaveToXml writes. Another root type makes
                // ReadObject or the cast fail before any config is touched.
                dic = (Dictionary<string, string>)new DataContractSerializer(typeof(Dictionary<string, string>)).ReadObject(reader);
            }

            var serializer = new PdfScanConfigSerializer();
            var configs = new List<PdfScanConfig>();
            // Configs are added in whatever order the dictionary enumerates, and that order
            // carries over to the editor list.
            foreach (var item in dic)
            {
                switch (item.Key)
                {
                    case "InvoiceNumberPdfScanConfig":
                        if (item.Value != null)
                        {
                            configs.Add(serializer.Deserialize(item.Value));
                        }
                        else
                        {
                            // Default for the number: a fixed-location strategy on a default page
                            // with an all-zero rectangle, keeping runs of digits via [0-9]+.
                            configs.Add(new PdfScanConfig()
                            {
                                Name = SupplierPdfScanConfigsDTO.ReceiptKind.GetNumberCaption(),
                                Strategy = new FixedLocationPdfScanStrategy
                                {
                                    Page = new PageReference(),
                                    Location = new System.Drawing.RectangleF()
                                },
                                RegExFilter = "[0-9]+"
                            });
                        }
                        break;
                    case "InvoiceDatePdfScanConfig":
                        if (item.Value != null)
                        {
                            configs.Add(serializer.Deserialize(item.Value));
                        }
                        else
                        {
                            // Date default: three dot-separated digit groups of 1–2, 1–2 and 1–4
                            // digits.
                            configs.Add(new PdfScanConfig()
                            {
                                Name = SupplierPdfScanConfigsDTO.ReceiptKind.GetDateCaption(),
                                Strategy = new FixedLocationPdfScanStrategy
                                {
                                    Page = new PageReference(),
                                    Location = new System.Drawing.RectangleF()
                                },
                                RegExFilter = "[0-9]{1,2}\\.[0-9]{1,2}\\.[0-9]{1,4}"
                            });
                        }
                        break;
                    case "OwnPurchaseNumberPdfScanConfig":
                        if (item.Value != null)
                        {
                            configs.Add(serializer.Deserialize(item.Value));
                        }
                        else
                        {
                            // Own order number default: exactly five consecutive digits.
                            configs.Add(new PdfScanConfig()
                            {
                                Name = SupplierPdfScanConfigsDTO.ReceiptKind.GetOrderNumberCaption(),
                                Strategy = new FixedLocationPdfScanStrategy
                                {
                                    Page = new PageReference(),
                                    Location = new System.Drawing.RectangleF()
                                },
                                RegExFilter = "[0-9]{5}"
                            });
                        }
                        break;
                    case "NetSumPdfScanConfig":
                        if (item.Value != null)
                        {
                            configs.Add(serializer.Deserialize(item.Value));
                        }
                        else
                        {
                            // The amount defaults locate text relative to a search text that
                            // starts empty and keep runs of digits, dots and commas. Gross sum,
                            // freight and insurance below use the same shape.
                            configs.Add(new PdfScanConfig()
                            {
                                Name = SupplierPdfScanConfigsDTO.ReceiptKind.GetNetSumCaption(),
                                RegExFilter = "[0-9\\.,]+",
                                Strategy = new RelativeToSearchTextPdfScanStrategy
                                {
                                    Page = new PageReference(),
                                    SearchText = string.Empty
                                }
                            });
                        }
                        break;
                    case "GrossSumNumberPdfScanConfig":
                        if (item.Value != null)
                        {
                            configs.Add(serializer.Deserialize(item.Value));
                        }
                        else
                        {
                            configs.Add(new PdfScanConfig()
                            {
                                Name = SupplierPdfScanConfigsDTO.ReceiptKind.GetGrossSumCaption(),
                                RegExFilter = "[0-9\\.,]+",
                                Strategy = new RelativeToSearchTextPdfScanStrategy
                                {
                                    Page = new PageReference(),
                                    SearchText = string.Empty
                                }
                            });
                        }
                        break;
                    case "FreightPdfScanConfig":
                        if (item.Value != null)
                        {
                            configs.Add(serializer.Deserialize(item.Value));
                        }
                        else
                        {
                            configs.Add(new PdfScanConfig()
                            {
                                Name = SupplierPdfScanConfigsDTO.ReceiptKind.GetFreightCaption(),
                                RegExFilter = "[0-9\\.,]+",
                                Strategy = new RelativeToSearchTextPdfScanStrategy
                                {
                                    Page = new PageReference(),
                                    SearchText = string.Empty
                                }
                            });
                        }
                        break;
                    case "InsurancePdfScanConfig":
                        if (item.Value != null)
                        {
                            configs.Add(serializer.Deserialize(item.Value));
                        }
                        else
                        {
                            configs.Add(new PdfScanConfig()
                            {
                                Name = SupplierPdfScanConfigsDTO.ReceiptKind.GetInsuranceCaption(),
                                RegExFilter = "[0-9\\.,]+",
                                Strategy = new RelativeToSearchTextPdfScanStrategy
                                {
                                    Page = new PageReference(),
                                    SearchText = string.Empty
                                }
                            });
                        }
                        break;
                }
            }

            // Clearing happens only after all entries parsed, so a deserialization error above
            // leaves the existing configs in place. Each config gets a fresh ConfigViewModel.
            PdfScannerConfigViewModel.Configs.Clear();
            configs.ForEach(f => PdfScannerConfigViewModel.Configs.Add(new ConfigViewModel(f)));

            // The example PDF comes from the DTO, not from the file. A null or zero-length array
            // skips loading.
            if (SupplierPdfScanConfigsDTO.ExamplePdf != null && SupplierPdfScanConfigsDTO.ExamplePdf.Any())
            {
                PdfScannerConfigViewModel.LoadPdf(new MemoryStream(SupplierPdfScanConfigsDTO.ExamplePdf));
            }
        }

        #region Databinding 

        /// <summary>
        /// Writes the edited state into the held DTO and returns it. In order, it sets Name, the
        /// supplier number, the example PDF, the ReceiptKind for the mode, and then each config
        /// serialized into the field whose caption its Name matches.
        /// </summary>
        public SupplierPdfScanConfigsDTO SaveToDTO()
        {
            var serializer = new PdfScanConfigSerializer();

            SupplierPdfScanConfigsDTO.Name = Name;
            // A null SupplierNumber is stored as 0.
            SupplierPdfScanConfigsDTO.SupplierI3D = Supplier.SupplierNumber ?? 0;
            // Null when no PDF is loaded; otherwise a byte array copy of the loaded stream's
            // contents.
            SupplierPdfScanConfigsDTO.ExamplePdf = PdfScannerConfigViewModel.OrginalPdf?.ToArray();

            // ReceiptKind is reset from the mode before the loop because the captions compared
            // below come from it. A mode outside these three keeps the existing ReceiptKind.
            switch (_mode)
            {
                case ReceiptDocumentsConnectorMode.Invoices:
                    SupplierPdfScanConfigsDTO.ReceiptKind = SupplierPdfScanConfigsReceiptKind.SupplierOutgoingInvoice;
                    break;
                case ReceiptDocumentsConnectorMode.DeliveryLists:
                    SupplierPdfScanConfigsDTO.ReceiptKind = SupplierPdfScanConfigsReceiptKind.SupplierGoodsReceiptNote;
                    break;
                case ReceiptDocumentsConnectorMode.OrderConfirmation:
                    SupplierPdfScanConfigsDTO.ReceiptKind = SupplierPdfScanConfigsReceiptKind.SupplierOrderConfirmation;
                    break;
            }
            // Fields whose config is not found by name keep their previous value rather than being
            // cleared. A later config matching the same caption overwrites an earlier one.
            foreach (var config in PdfScannerConfigViewModel.Configs.Select(configViewModel => configViewModel.Config))
            {
                if (config.Name.Equals(SupplierPdfScanConfigsDTO.ReceiptKind.GetNumberCaption()))
                {
                    SupplierPdfScanConfigsDTO.InvoiceNumberPdfScanConfig = serializer.Serialize(config);
                }
                else if (config.Name.Equals(SupplierPdfScanConfigsDTO.ReceiptKind.GetDateCaption()))
                {
                    SupplierPdfScanConfigsDTO.InvoiceDatePdfScanConfig = serializer.Serialize(config);
                }
                else if (config.Name.Equals(SupplierPdfScanConfigsDTO.ReceiptKind.GetOrderNumberCaption()))
                {
                    SupplierPdfScanConfigsDTO.OwnPurchaseNumberPdfScanConfig = serializer.Serialize(config);
                }
                else if (config.Name.Equals(SupplierPdfScanConfigsDTO.ReceiptKind.GetNetSumCaption()))
                {
                    SupplierPdfScanConfigsDTO.NetSumPdfScanConfig = serializer.Serialize(config);
                }
                else if (config.Name.Equals(SupplierPdfScanConfigsDTO.ReceiptKind.GetGrossSumCaption()))
                {
                    SupplierPdfScanConfigsDTO.GrossSumNumberPdfScanConfig = serializer.Serialize(config);
                }
                else if (config.Name.Equals(SupplierPdfScanConfigsDTO.ReceiptKind.GetFreightCaption()))
                {
                    SupplierPdfScanConfigsDTO.FreightPdfScanConfig = serializer.Serialize(config);
                }
                else if (config.Name.Equals(SupplierPdfScanConfigsDTO.ReceiptKind.GetInsuranceCaption()))
                {
                    SupplierPdfScanConfigsDTO.InsurancePdfScanConfig = serializer.Serialize(config);
                }
            }

            return SupplierPdfScanConfigsDTO;
        }

        /// <summary>
        /// Builds the seven configs in fixed order (number, date, own order number, net sum, gross
        /// sum, freight, insurance). Each non-null DTO string is deserialized; otherwise the same
        /// defaults LoadFromXml uses are created. It then replaces PdfScannerConfigViewModel with a
        /// new instance, runs synchronously and returns a completed Task.
        /// </summary>
        public Task LoadFromDto()
        {
            var serializer = new PdfScanConfigSerializer();
            var configs = new List<PdfScanConfig>();

            // Going through the Name property recomputes CanBeSave. Supplier is not read from the
            // DTO here, so after construction CanBeSave stays false until Supplier is assigned.
            Name = SupplierPdfScanConfigsDTO.Name;

            // Only null selects the default; any other string goes to the deserializer. Each of
            // the seven blocks below repeats this pattern.
            if (SupplierPdfScanConfigsDTO.InvoiceNumberPdfScanConfig != null)
            {
                configs.Add(serializer.Deserialize(SupplierPdfScanConfigsDTO.InvoiceNumberPdfScanConfig));
            }
            else
            {
                configs.Add(new PdfScanConfig()
                {
                    Name = SupplierPdfScanConfigsDTO.ReceiptKind.GetNumberCaption(),
                    Strategy = new FixedLocationPdfScanStrategy
                    {
                        Page = new PageReference(),
                        Location = new System.Drawing.RectangleF()
                    },
                    RegExFilter = "[0-9]+"
                });
            }
            if (SupplierPdfScanConfigsDTO.InvoiceDatePdfScanConfig != null)
            {
                configs.Add(serializer.Deserialize(SupplierPdfScanConfigsDTO.InvoiceDatePdfScanConfig));
            }
            else
            {
                configs.Add(new PdfScanConfig()
                {
                    Name = SupplierPdfScanConfigsDTO.ReceiptKind.GetDateCaption(),
                    Strategy = new FixedLocationPdfScanStrategy
                    {
                        Page = new PageReference(),
                        Location = new System.Drawing.RectangleF()
                    },
                    RegExFilter = "[0-9]{1,2}\\.[0-9]{1,2}\\.[0-9]{1,4}"
                });
            }
            if (SupplierPdfScanConfigsDTO.OwnPurchaseNumberPdfScanConfig != null)
            {
                configs.Add(serializer.Deserialize(SupplierPdfScanConfigsDTO.OwnPurchaseNumberPdfScanConfig));
            }
            else
            {
                configs.Add(new PdfScanConfig()
                {
                    Name = SupplierPdfScanConfigsDTO.ReceiptKind.GetOrderNumberCaption(),
                    Strategy = new FixedLocationPdfScanStrategy
                    {
                        Page = new PageReference(),
                        Location = new System.Drawing.RectangleF()
                    },
                    RegExFilter = "[0-9]{5}"
                });
            }
            if (SupplierPdfScanConfigsDTO.NetSumPdfScanConfig != null)
            {
                configs.Add(serializer.Deserialize(SupplierPdfScanConfigsDTO.NetSumPdfScanConfig));
            }
            else
            {
                configs.Add(new PdfScanConfig()
                {
                    Name = SupplierPdfScanConfigsDTO.ReceiptKind.GetNetSumCaption(),
                    RegExFilter = "[0-9\\.,]+",
                    Strategy = new RelativeToSearchTextPdfScanStrategy
                    {
                        Page = new PageReference(),
                        SearchText = string.Empty
                    }
                });
            }
            if (SupplierPdfScanConfigsDTO.GrossSumNumberPdfScanConfig != null)
            {
                configs.Add(serializer.Deserialize(SupplierPdfScanConfigsDTO.GrossSumNumberPdfScanConfig));
            }
            else
            {
                configs.Add(new PdfScanConfig()
                {
                    Name = SupplierPdfScanConfigsDTO.ReceiptKind.GetGrossSumCaption(),
                    RegExFilter = "[0-9\\.,]+",
                    Strategy = new RelativeToSearchTextPdfScanStrategy
                    {
                        Page = new PageReference(),
                        SearchText = string.Empty
                    }
                });
            }
            if (SupplierPdfScanConfigsDTO.FreightPdfScanConfig != null)
            {
                configs.Add(serializer.Deserialize(SupplierPdfScanConfigsDTO.FreightPdfScanConfig));
            }
            else
            {
                configs.Add(new PdfScanConfig()
                {
                    Name = SupplierPdfScanConfigsDTO.ReceiptKind.GetFreightCaption(),
                    RegExFilter = "[0-9\\.,]+",
                    Strategy = new RelativeToSearchTextPdfScanStrategy
                    {
                        Page = new PageReference(),
                        SearchText = string.Empty
                    }
                });
            }
            if (SupplierPdfScanConfigsDTO.InsurancePdfScanConfig != null)
            {
                configs.Add(serializer.Deserialize(SupplierPdfScanConfigsDTO.InsurancePdfScanConfig));
            }
            else
            {
                configs.Add(new PdfScanConfig()
                {
                    Name = SupplierPdfScanConfigsDTO.ReceiptKind.GetInsuranceCaption(),
                    RegExFilter = "[0-9\\.,]+",
                    Strategy = new RelativeToSearchTextPdfScanStrategy
                    {
                        Page = new PageReference(),
                        SearchText = string.Empty
                    }
                });
            }

            // A new view model replaces the old one instead of refilling its Configs as
            // LoadFromXml does, so bindings get a change notification for
            // PdfScannerConfigViewModel. The DTO's ExamplePdf is not loaded into it here.
            PdfScannerConfigViewModel = new PdfScannerConfigViewModel(configs);
            return Task.CompletedTask;
        }
        #endregion
    }
}
