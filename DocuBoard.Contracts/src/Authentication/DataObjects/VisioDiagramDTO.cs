namespace DocuBoard.Contracts.Authentication.DataObjects
{
    /// <summary>
    /// Holds one diagram for a customer, either as a path, as raw bytes, or both; nothing here
    /// keeps the two in step.
    /// </summary>
    public class VisioDiagramDTO : BaseDTO
    {
        /// <summary>
        ///     Gets or sets the I3D of the customer
        /// </summary>
        public virtual int CustomerI3D { get; set; }
        public virtual string DiagramName {  get; set; }

        /// <summary>
        ///     The path to the diagram
        /// </summary>
        public virtual string DiagramPath { get; set; }

        /// <summary>
        ///     The byte steam of the diagram
        /// </summary>
        public virtual byte[] DiagramStream { get; set; }
    }
}
