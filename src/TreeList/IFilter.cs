namespace SelroTro.Komponenty.TreeList
{
    /// <summary>
    /// Implementations answer through Belongs. True keeps the object in the filtered collection,
    /// false leaves it out.
    /// </summary>
    public interface IFilter
    {
        /// <summary>
        /// Określa czy dany obiekt należy do kolekcji obiektów spełniającej konkretny warunek. 
        /// Metoda Filter interfejsu IFilter powinna zwracać <see langword="true"/> jeśli obiekt przekazany jako argument należy do określonej kolekcji, a <see langword="false"/> w 
        /// przeciwnym wypadku.
        /// </summary>
        /// <param name="o">Obiekt któremu odpowiada element kolekcji typu <see cref="ContainerListViewSubItem"/></param>
        /// <returns><see langword="true"/> jeśli obiekt należy do kolekcji. W przeciwnym wypadku <see langword="false"/>.</returns>
        
        bool Belongs(object o);
    }
}
