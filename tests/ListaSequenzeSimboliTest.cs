/*
 * Builds the component outside any scene and checks that sequenza_2 and sequenza_2i fill slots 2
 * and 3, and sequenza_16i slot 31.
 */
using UnityEngine;
using Xunit;

public class ListaSequenzeSimboliTest {

	[Fact]
	public void OgniCoppiaRiempieIPropriDueSlot(){
		ListaSequenzeSimboli lista = new GameObject("ListaSequenzeSimboli").AddComponent<ListaSequenzeSimboli>();

		Assert.Same(lista.sequenza_2, lista.arraySequenzeSimboli[2]);
		Assert.Same(lista.sequenza_2i, lista.arraySequenzeSimboli[3]);
		Assert.Same(lista.sequenza_16i, lista.arraySequenzeSimboli[31]);
	}
}
