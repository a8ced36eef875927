/*
 * Builds Broker2Softway XML expense files with LINQ to XML and saves them to disk.
 * GenerarXmlGastosPrevistos writes one file from a GastoPrevisto, with the amount in
 * expenseForecastValue. GenerarXmlsFactura splits a Factura into up to two files, one for its
 * Gastos and one for its Honorarios, with the amount in expenseValue. Every importExpense element
 * has the same child order: reference code, type, document number, value, forecast value,
 * currency, two dates, a Creditor entity block, then flex fields. The document number is Sucursal
 * zero-padded to four characters, then Letra, then Numero zero-padded to eight.
 */
using System.Linq;
using System.Xml.Linq;
using System.Globalization;

namespace Alpha.ProcesoFacturasJalvavia.DA
{
    public static class XML
    {
        /// <summary>
        /// Overwrites the file at pathXml with one importExpense per entry in gasto.Items. Items
        /// must not be null. An empty list still saves a root element with no children.
        /// </summary>
        public static void GenerarXmlGastosPrevistos(string pathXml, GastoPrevisto gasto)
        {
            XDocument xDoc = new XDocument(
                new XElement("Broker2Softway"));
            // Declares the xsi prefix on the root element. The two documents in GenerarXmlsFactura
            // get the same declaration.
            xDoc.Root.SetAttributeValue(XNamespace.Xmlns + "xsi", "http://www.w3.org/2001/XMLSchema-instance");

            foreach (ItemGastoPrevisto item in gasto.Items)
            {
                XElement element = new XElement("importExpense");
                element.Add(new XElement("expenseProcessReferenceCode", gasto.CodigoReferencia));

                if (item.TipoConcepto == TipoConcepto.Gravamen)
                {
                    // Gravamen types keep their first three characters and add "P": "ABCD" becomes
                    // "ABCP". Tipo must have at least three characters, or Substring throws
                    // ArgumentOutOfRangeException.
                    element.Add(new XElement("expenseType", item.Tipo.Substring(0, 3) + "P"));
                }
                else
                {
                    element.Add(new XElement("expenseType", item.Tipo));
                }

                // The number is left empty only when Letra, Sucursal and Numero are all missing.
                // If any one is present, the full format is built. A null Sucursal or Numero
                // prints as an empty string, so it pads to all zeros. Example: Sucursal 3, Letra
                // "A", Numero 125 gives "0003A00000125". Sucursal null with Numero 125 gives
                // "0000A00000125".
                if (string.IsNullOrWhiteSpace(gasto.Letra) && !gasto.Sucursal.HasValue && !gasto.Numero.HasValue)
                    element.Add(new XElement("expenseDocumentNumber", ""));
                else
                    element.Add(new XElement("expenseDocumentNumber", gasto.Sucursal.ToString().PadLeft(4, '0') + gasto.Letra + gasto.Numero.ToString().PadLeft(8, '0')));

                element.Add(new XElement("expenseValue", ""));

                // InvariantCulture always writes a dot as the decimal separator, so 1234.5 becomes
                // "1234.5" whatever the regional settings are.
                element.Add(new XElement("expenseForecastValue", item.Importe.ToString(CultureInfo.InvariantCulture)));
                element.Add(new XElement("expenseCurrency", item.CodigoMoneda));
                element.Add(new XElement("expenseDateTime", ""));
                element.Add(new XElement("expenseDueDateTime", ""));
                element.Add(new XElement("expenseEntity", "Creditor"));

                XElement xEntityType = new XElement("entityType");
                // Gravamen items go to a fixed tax-authority creditor; every other concept goes to
                // a fixed Jalvavia creditor.
                if (item.TipoConcepto == TipoConcepto.Gravamen)
                {
                    xEntityType.Add(new XElement("entityReferenceCode", "00000005566F"));
                    xEntityType.Add(new XElement("entityName", "AFIP-DGA_Jalvavia"));
                    xEntityType.Add(new XElement("entityCountry", ""));
                    xEntityType.Add(new XElement("entityAddress", ""));
                    xEntityType.Add(new XElement("entityCity", ""));
                    xEntityType.Add(new XElement("entityState", ""));
                    xEntityType.Add(new XElement("entityPostalCode", ""));
                    xEntityType.Add(new XElement("entityPhone", ""));
                }
                else
                {
                    xEntityType.Add(new XElement("entityReferenceCode", "0000009999F"));
                    xEntityType.Add(new XElement("entityName", "Jalvavia"));
                    xEntityType.Add(new XElement("entityCountry", ""));
                    xEntityType.Add(new XElement("entityAddress", ""));
                    xEntityType.Add(new XElement("entityCity", ""));
                    xEntityType.Add(new XElement("entityState", ""));
                    xEntityType.Add(new XElement("entityPostalCode", ""));
                    xEntityType.Add(new XElement("entityPhone", ""));
                }
                element.Add(xEntityType);

                // Each forecast item gets exactly one flex field. For Gravamen it is VEP, and a
                // null VEP becomes an empty value.
                XElement xExpenseFlexField = new XElement("expenseFlexField");
                if (item.TipoConcepto == TipoConcepto.Gravamen)
                {
                    xExpenseFlexField.Add(new XElement("flexFieldName", "VEP"));
                    xExpenseFlexField.Add(new XElement("flexFieldValue", gasto.VEP ?? ""));
                }
                else
                {
                    xExpenseFlexField.Add(new XElement("flexFieldName", "FACTURA_ADELANTO"));
                    // The same format as expenseDocumentNumber, but with no check for missing
                    // parts. When Sucursal, Letra and Numero are all absent, this yields twelve
                    // zeros where the document number above would be empty.
                    xExpenseFlexField.Add(new XElement("flexFieldValue", gasto.Sucursal.ToString().PadLeft(4, '0') + gasto.Letra + gasto.Numero.ToString().PadLeft(8, '0')));
                }
                element.Add(xExpenseFlexField);

                xDoc.Root.Add(element);
            }

            // Nothing is written until every item has been added, so an exception thrown inside
            // the loop leaves no new file.
            xDoc.Save(pathXml);
        }

        /// <summary>
        /// Each file is saved only when its list is non-null and has at least one entry. Otherwise
        /// nothing is written to that path. Both files share the invoice's reference code and
        /// document number.
        /// </summary>
        public static void GenerarXmlsFactura(string pathXmlGastos, string pathXmlHonorarios, Factura factura)
        {
            #region Gastos

            if (factura.Gastos != null && factura.Gastos.Any())
            {
                XDocument xDoc = new XDocument(
                new XElement("Broker2Softway"));
                xDoc.Root.SetAttributeValue(XNamespace.Xmlns + "xsi", "http://www.w3.org/2001/XMLSchema-instance");

                foreach (GastoCuentaYOrden gasto in factura.Gastos)
                {
                    XElement element = new XElement("importExpense");
                    element.Add(new XElement("expenseProcessReferenceCode", factura.CodigoReferencia));
                    element.Add(new XElement("expenseType", gasto.Tipo));
                    // Unlike the forecast file, every invoice line always gets the full padded
                    // number. There is no empty-number case here.
                    element.Add(new XElement("expenseDocumentNumber", factura.Sucursal.ToString().PadLeft(4, '0') + factura.Letra + factura.Numero.ToString().PadLeft(8, '0')));
                    element.Add(new XElement("expenseValue", gasto.Importe.ToString(CultureInfo.InvariantCulture)));
                    element.Add(new XElement("expenseForecastValue", ""));
                    element.Add(new XElement("expenseCurrency", gasto.CodigoMoneda));
                    element.Add(new XElement("expenseDateTime", ""));
                    element.Add(new XElement("expenseDueDateTime", ""));
                    element.Add(new XElement("expenseEntity", "Creditor"));

                    XElement xEntityType = new XElement("entityType");
                    xEntityType.Add(new XElement("entityReferenceCode", gasto.CodigoReferenciaEntidad));
                    // Entidad must not be null. Nombre is not replaced with "", so a null name
                    // produces an empty entityName element, while the optional fields below are
                    // coalesced to "".
                    xEntityType.Add(new XElement("entityName", gasto.Entidad.Nombre));
                    xEntityType.Add(new XElement("entityCountry", gasto.Entidad.Pais ?? ""));
                    xEntityType.Add(new XElement("entityAddress", gasto.Entidad.Direccion ?? ""));
                    xEntityType.Add(new XElement("entityCity", gasto.Entidad.Ciudad ?? ""));
                    xEntityType.Add(new XElement("entityState", gasto.Entidad.Estado ?? ""));
                    xEntityType.Add(new XElement("entityPostalCode", gasto.Entidad.CodigoPostal ?? ""));
                    xEntityType.Add(new XElement("entityPhone", gasto.Entidad.Telefono ?? ""));
                    element.Add(xEntityType);

                    // Expense lines carry the CAE and VTO_CAE flex fields with empty values. Only
                    // honorarios lines fill them from the invoice.
                    XElement xExpenseFlexField = new XElement("expenseFlexField");
                    xExpenseFlexField.Add(new XElement("flexFieldName", "CAE"));
                    xExpenseFlexField.Add(new XElement("flexFieldValue", ""));
                    element.Add(xExpenseFlexField);
                    // The variable is pointed at a new element. The first flex field has already
                    // been added to element, so it stays in place.
                    xExpenseFlexField = new XElement("expenseFlexField");
                    xExpenseFlexField.Add(new XElement("flexFieldName", "VTO_CAE"));
                    xExpenseFlexField.Add(new XElement("flexFieldValue", ""));
                    element.Add(xExpenseFlexField);

                    xDoc.Root.Add(element);
                }
                xDoc.Save(pathXmlGastos);
            }
            #endregion

            #region Honorarios
            if (factura.Honorarios != null && factura.Honorarios.Any())
            {
                XDocument xDoc = new XDocument(
                new XElement("Broker2Softway"));
                xDoc.Root.SetAttributeValue(XNamespace.Xmlns + "xsi", "http://www.w3.org/2001/XMLSchema-instance");

                //Honorarios
                foreach (Honorarios honorarios in factura.Honorarios)
                {
                    XElement element = new XElement("importExpense");
                    element.Add(new XElement("expenseProcessReferenceCode", factura.CodigoReferencia));
                    element.Add(new XElement("expenseType", honorarios.Tipo));
                    element.Add(new XElement("expenseDocumentNumber", factura.Sucursal.ToString().PadLeft(4, '0') + factura.Letra + factura.Numero.ToString().PadLeft(8, '0')));
                    element.Add(new XElement("expenseValue", honorarios.Importe.ToString(CultureInfo.InvariantCulture)));
                    element.Add(new XElement("expenseForecastValue", ""));
                    element.Add(new XElement("expenseCurrency", honorarios.CodigoMoneda));
                    // With no content these elements serialize as self-closing tags, while the ""
                    // used in the expense loop writes separate start and end tags. Both read as
                    // empty.
                    element.Add(new XElement("expenseDateTime"));
                    element.Add(new XElement("expenseDueDateTime"));
                    element.Add(new XElement("expenseEntity", "Creditor"));

                    XElement xEntityType = new XElement("entityType");
                    // The same fixed creditor as non-Gravamen forecast items.
                    xEntityType.Add(new XElement("entityReferenceCode", "0000009999F"));
                    xEntityType.Add(new XElement("entityName", "Jalvavia"));
                    xEntityType.Add(new XElement("entityCountry", ""));
                    xEntityType.Add(new XElement("entityAddress", ""));
                    xEntityType.Add(new XElement("entityCity", ""));
                    xEntityType.Add(new XElement("entityState", ""));
                    xEntityType.Add(new XElement("entityPostalCode", ""));
                    xEntityType.Add(new XElement("entityPhone", ""));
                    element.Add(xEntityType);

                    XElement xExpenseFlexField = new XElement("expenseFlexField");
                    xExpenseFlexField.Add(new XElement("flexFieldName", "CAE"));
                    // A null CAE produces an empty element rather than an error.
                    xExpenseFlexField.Add(new XElement("flexFieldValue", factura.CAE));
                    element.Add(xExpenseFlexField);
                    xExpenseFlexField = new XElement("expenseFlexField");
                    xExpenseFlexField.Add(new XElement("flexFieldName", "VTO_CAE"));
                    // Expiry written as day/month/year with slashes, whatever the regional
                    // settings; a null date leaves the element without content.
                    xExpenseFlexField.Add(new XElement("flexFieldValue", factura.VencimientoCAE?.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)));
                    element.Add(xExpenseFlexField);

                    xDoc.Root.Add(element);
                }
                // Saved only after all honorarios are added. The expenses file, if any, has
                // already been written at this point.
                xDoc.Save(pathXmlHonorarios);
            }
            #endregion
        }
    }
}
