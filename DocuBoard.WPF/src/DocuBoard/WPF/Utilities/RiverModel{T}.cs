/*
 * Copies a DTO's values into a model when it is built with one, and maps the model back to a T on
 * request.
 */
using AutoMapper;
using TaldaLia.Bradefen.WebServices.Entities;

namespace DocuBoard.WPF.Utilities;

public class RiverModel<T> : RiverModel where T : BaseDTO, new()
{
    public RiverModel(T dto)
    {
        // GetType() gives the runtime subclass, so members declared on derived models are mapped
        // too, not just those of this class.
        Mapper.Map(dto, this, typeof(T), GetType());
        SetUnchanged();
    }

    public RiverModel()
    {
    }

    /// <summary>
    ///     Converts a RiverModel into its respective DTO
    /// </summary>
    public T ToDto()
    {
        // The as cast yields null instead of throwing if the mapped result is not a T.
        return Mapper.Map(this, GetType(), typeof(T)) as T;
    }
}
