/*
 * Caches variable data for a documentation page so that repeated lookups of the same variable are
 * served from memory instead of the page logic service. Each public getter first checks the
 * variable's template. When caching is disabled, it forwards straight to the matching load call on
 * _logic. Otherwise it looks in its own dictionary and calls _logic only on a miss. Conditional
 * variables are keyed by name plus the condition serialized to JSON, so equal conditions share an
 * entry. Only successful results are stored, and ClearCache empties every dictionary so that the
 * next calls reload.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using Bradefen.Controls.Documentation.Entities;
using Bradefen.Controls.Documentation.VariableTemplates;
using Bradefen.Interfaces.BL;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation;
using Newtonsoft.Json;

namespace Bradefen.Controls.Documentation
{
    public class DocumentationPageCache
    {
        /// <summary>
        /// Text values are keyed by the variable name alone, because the text getter takes no
        /// condition.
        /// </summary>
        private readonly Dictionary<string, string> _textVariableDataCache;
        /// <summary>
        /// Holds copies of loaded tables, never the instances handed to callers; see
        /// GetTableVariableData.
        /// </summary>
        private readonly Dictionary<string, DataTable> _tableVariableDataCache;
        /// <summary>
        /// Keyed by name and JSON condition string, and filled only by
        /// LoadTableVariableDataWithCondition.
        /// </summary>
        private readonly Dictionary<(string variableName, string condition), DataTable> _tableVariableWithConditionDataCache;
        /// <summary>
        /// Filled by GetImageVariableData. Its keys can equal those of the next field, but the two
        /// dictionaries never share entries.
        /// </summary>
        private readonly Dictionary<(string variableName, string condition), byte[]> _imageVariableDataCache;
        /// <summary>
        /// Filled only by LoadImageVariableDataWithCondition.
        /// </summary>
        private readonly Dictionary<(string variableName, string condition), byte[]> _imageVariableWithConditionDataCache;
        private readonly IDocumentationPageLogic _logic;

        /// <summary>
        /// Passed unchanged to every load call, so all cached entries belong to this one customer
        /// value; a null value is passed through as is.
        /// </summary>
        private readonly int? _customerI3D;

        /// <summary>
        /// Supplies the per-variable CachingEnabled flag that is checked before every cache lookup.
        /// </summary>
        private readonly DocumentationPageVariableTemplateCollection _templateCollection;

        public DocumentationPageCache(IDocumentationPageLogic logic, DocumentationPageVariableTemplateCollection templateCollection, int? customerI3D)
        {
            _textVariableDataCache = new Dictionary<string, string>();
            _tableVariableDataCache = new Dictionary<string, DataTable>();
            _tableVariableWithConditionDataCache = new Dictionary<(string variableName, string condition), DataTable>();
            _imageVariableDataCache = new Dictionary<(string variableName, string condition), byte[]>();
            _imageVariableWithConditionDataCache = new Dictionary<(string variableName, string condition), byte[]>();
            _logic = logic;
            _templateCollection = templateCollection;
            _customerI3D = customerI3D;
        }

        public async Task<Result<byte[]>> GetImageVariableData(string variableName, DocumentationPageVariableCondition condition)
        {
            // Variables with caching turned off are loaded fresh on each call and leave the
            // dictionary untouched.
            if (!_templateCollection.AllVariables[variableName].CachingEnabled)
            {
                return await _logic.LoadImageVariableData(variableName, condition, _customerI3D);
            }
            
            // A null condition keeps the empty string, so every call for this name without a
            // condition shares one entry. Otherwise the condition's DTO is serialized, so two
            // condition objects with identical DTO JSON map to the same entry.
            string serializedCondition = "";
            if (condition != null)
            {
                DocumentationPageVariableConditionDTO serializedDto = condition.ToDto();
                serializedCondition = JsonConvert.SerializeObject(serializedDto);
            }

            // On a hit, the stored bytes are wrapped in a new success result, and the same array
            // instance goes to every caller.
            if (_imageVariableDataCache.ContainsKey((variableName, serializedCondition)))
            {
                return Result<byte[]>.AsSuccess(_imageVariableDataCache[(variableName, serializedCondition)]);
            }

            Result<byte[]> result = await _logic.LoadImageVariableData(variableName, condition, _customerI3D);
            // Non-success results are not stored, so the next call with the same key tries the
            // load again.
            if (result.Status == ResultStatus.Success)
            {
                _imageVariableDataCache[(variableName, serializedCondition)] = result.Data;
            }

            return result;
        }
        public async Task<Result<string>> GetTextVariableData(string variableName)
        {
            if (!_templateCollection.AllVariables[variableName].CachingEnabled)
            {
                return await _logic.LoadTextVariableData(variableName, _customerI3D);
            }
            
            // A stored null also counts as a hit, because the key is checked rather than the
            // value.
            if (_textVariableDataCache.ContainsKey(variableName))
            {
                return Result<string>.AsSuccess(_textVariableDataCache[variableName]);
            }

            Result<string> result = await _logic.LoadTextVariableData(variableName, _customerI3D);
            if (result.Status == ResultStatus.Success)
            {
                _textVariableDataCache[variableName] = result.Data;
            }

            return result;
        }
        public async Task<Result<DataTable>> GetTableVariableData(string variableName)
        {
            if (!_templateCollection.AllVariables[variableName].CachingEnabled)
            {
                return await _logic.LoadTableVariableData(variableName, _customerI3D);
            }
            
            if (_tableVariableDataCache.ContainsKey(variableName))
            {
                // Each hit hands out a fresh copy, so a caller that edits its table leaves the
                // cached one intact; a stored null stays null.
                return Result<DataTable>.AsSuccess(_tableVariableDataCache[variableName]?.Copy());
            }

            Result<DataTable> result = await _logic.LoadTableVariableData(variableName, _customerI3D);
            if (result.Status == ResultStatus.Success)
            {
                // The cache keeps its own copy while the caller receives result.Data itself, so
                // changes made by the first caller don't reach later ones.
                _tableVariableDataCache[variableName] = result.Data?.Copy();
            }

            return result;
        }

        /// <summary>
        /// Uses its own cache dictionary and load call, separate from GetImageVariableData, for
        /// equal name and condition.
        /// </summary>
        public async Task<Result<byte[]>> LoadImageVariableDataWithCondition(string variableName, DocumentationPageVariableCondition condition)
        {
            if (!_templateCollection.AllVariables[variableName].CachingEnabled)
            {
                return await _logic.LoadImageVariableDataWithCondition(variableName, condition, _customerI3D);
            }
            
            // Uses the same keying as GetImageVariableData: the empty string for a null condition,
            // otherwise the DTO's JSON.
            string serializedCondition = "";
            if (condition != null)
            {
                DocumentationPageVariableConditionDTO serializedDto = condition.ToDto();
                serializedCondition = JsonConvert.SerializeObject(serializedDto);
            }

            if (_imageVariableWithConditionDataCache.ContainsKey((variableName, serializedCondition)))
            {
                return Result<byte[]>.AsSuccess(_imageVariableWithConditionDataCache[(variableName, serializedCondition)]);
            }

            Result<byte[]> result = await _logic.LoadImageVariableDataWithCondition(variableName, condition, _customerI3D);
            if (result.Status == ResultStatus.Success)
            {
                _imageVariableWithConditionDataCache[(variableName, serializedCondition)] = result.Data;
            }

            return result;
        }
        
        public async Task<Result<DataTable>> LoadTableVariableDataWithCondition(string variableName, DocumentationPageVariableCondition condition)
        {
            if (!_templateCollection.AllVariables[variableName].CachingEnabled)
            {
                return await _logic.LoadTableVariableDataWithCondition(variableName, condition, _customerI3D);
            }
            
            string serializedCondition = "";
            if (condition != null)
            {
                DocumentationPageVariableConditionDTO serializedDto = condition.ToDto();
                serializedCondition = JsonConvert.SerializeObject(serializedDto);
            }

            if (_tableVariableWithConditionDataCache.ContainsKey((variableName, serializedCondition)))
            {
                // Unlike GetTableVariableData, this returns the stored table instance itself
                // rather than a copy, so all callers of one key share it.
                return Result<DataTable>.AsSuccess(_tableVariableWithConditionDataCache[(variableName, serializedCondition)]);
            }

            Result<DataTable> result = await _logic.LoadTableVariableDataWithCondition(variableName, condition, _customerI3D);
            if (result.Status == ResultStatus.Success)
            {
                _tableVariableWithConditionDataCache[(variableName, serializedCondition)] = result.Data;
            }

            return result;
        }

        /// <summary>
        /// Clears all five dictionaries regardless of CachingEnabled; the template collection, the
        /// logic and the customer value stay as they are.
        /// </summary>
        public void ClearCache()
        {
            _textVariableDataCache.Clear();
            _tableVariableDataCache.Clear();
            _tableVariableWithConditionDataCache.Clear();
            _imageVariableDataCache.Clear();
            _imageVariableWithConditionDataCache.Clear();
        }
    }
}
