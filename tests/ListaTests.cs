using System.Windows.Forms;
using SelroTro.Komponenty.TreeList;
using Xunit;

namespace SelroTro.Komponenty.Tests
{
    public class ListaTests
    {
        [Fact]
        public void Dodawanie()
        {
            var lista = new ContainerListView();
            lista.Columns.Add("A", 100);
            lista.Items.Add("x");
            Assert.Single(lista.VisibleItems);
        }
    }
}
