



/*
 * Builds two delimited text exports from the service invoices in lista_XML_servico2: an entries
 * file with one wide line per invoice whose taker is the audited company, and a participants file
 * with one line per provider. escrever first deletes and reopens both files. Its first pass copies
 * each qualifying invoice into class fields, writes one line from all of them and then calls
 * zerarVariável to restore defaults before the next invoice. It then closes the entries file,
 * reduces the list to one invoice per provider and writes participants in a second pass. The
 * fields are shared state, and the entry line reads many that only zerarVariável assigns, so the
 * reset must run between lines.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;


using UglyToad.PdfPig.Logging;
using static System.Collections.Specialized.BitVector32;
using Npgsql.TypeMapping;
using System.Windows.Forms.VisualStyles;


namespace LorveRen
{
    public partial class FrmMonitor_XML_portal_Servico_nacional : Form
    {
        /// <summary>
        /// Writes two files. The first holds one entry line per received invoice dated 2025 or
        /// later. The second holds one participant line per distinct provider. This method replaces
        /// lista_XML_servico2 with a reduced list, so later readers of that field, including a
        /// second call to escrever, see only one invoice per provider: the first whose taker is
        /// the audited company, or else the first.
        /// </summary>
        public void escrever()
        {
            // Runs before any path is built or file touched; nothing below reads a result from
            // this call.
            dataAccess.SelecionarTodasEmpresas();

            // Entry counter. It advances only when a line is actually written, so invoices skipped
            // for another taker or an earlier year leave no gap in the keys.
            int i = 1;
            // Participant counter, kept apart from i and advanced only when a participant line is
            // written; unlike the entry key it is written without padding.
            int i2 = 1;

            string PathSave = Resources.StringTable.GetString16();

            // Read once from the form. Both values go into the two file names, and both must
            // differ from GetString16 for either loop to write anything.
            string codigoEmpresa = txtCodigoEmpresa.Text;
            string razaoSocial = txtRazaoSocial.Text;

            string pathUsuario = Resources.StringTable.CachedString1210();

            PathSave = Path.Combine(pathUsuario);

            // Entry file path, built by plain concatenation rather than Path.Combine, so no
            // directory separator is added after the FileNameTextBox text. The company code and
            // name are inserted unescaped, so characters with meaning in a path change or
            // invalidate it.
            string PathSave_Lancamentos = this.FileNameTextBox.Text + Resources.StringTable.GetString311() + codigoEmpresa + Resources.StringTable.GetString69() + razaoSocial + Resources.StringTable.CachedString1211();
            // Participant file path, built exactly like the entry path and differing only in the
            // final suffix, so the two files sit side by side for the same company.
            string PathSave_Participantes = this.FileNameTextBox.Text + Resources.StringTable.GetString311() + codigoEmpresa + Resources.StringTable.GetString69() + razaoSocial + Resources.StringTable.CachedString1212();

            // Both writers below open in append mode, so this delete is what stops a rerun from
            // adding lines after those of an earlier run.
            try
            {
                // File.Delete does not throw for a missing file. Any other failure is swallowed
                // here, and the writer then either appends to the existing file or fails when it
                // opens it.
                File.Delete(PathSave_Lancamentos);
            }
            catch (Exception) { }

            // Same delete for the participants file, for the same append-mode reason.
            try
            {
                File.Delete(PathSave_Participantes);
            }
            catch (Exception) { }



            //Cria o arquivo txt
            var writer = new StreamWriter(PathSave_Lancamentos, true, Encoding.Default);
            // Both files are opened before the first pass, and opening in append mode creates a
            // missing file, so the participants file exists even when no line is ever written to
            // it.
            var writerParticipantes = new StreamWriter(PathSave_Participantes, true, Encoding.Default);

            // The first pass runs over the full, unreduced list, so a provider with several
            // qualifying invoices produces several entry lines with consecutive keys.
            foreach (var all in this.lista_XML_servico2)
            {
                // This test does not depend on the invoice, so it passes for every element or for
                // none. When it fails, both files are still left on disk, empty.
                if (codigoEmpresa != Resources.StringTable.GetString16() && razaoSocial != Resources.StringTable.GetString16())
                {
                    // Only invoices taken by the audited company are exported. The match is an
                    // exact string comparison, so any difference in punctuation or padding between
                    // cnpj_tomador and Cnpj_auditoria excludes the invoice.
                    if (all.cnpj_tomador == Cnpj_auditoria)
                    {
                        // Key is i padded with zeros to six characters: i = 7 gives 000007 and i =
                        // 123 gives 000123. From 1000000 on, PadLeft adds nothing and the key
                        // becomes seven digits.
                        s_1_chave = i.ToString().PadLeft(6, '0');
                        s_2_cnpjprestador = all.cnpj_emitente;
                        // The incidence location of the invoice goes straight into field 3,
                        // replacing the CachedString425 reset value.
                        s_3_codigocidade = all.cLocIncid;
                        // Field 4 uses the shared Uf field rather than a numbered one. The same
                        // provider state is compared with the taker state further down to choose
                        // the nature code.
                        Uf = all.UF_emitente;

                        // The date is first written as text in the GetString68 format.
                        string data_string2 = all.data_protocolo.ToString(Resources.StringTable.GetString68());
                        // The text is parsed back with the same format and the current culture, so
                        // only the parts that format writes survive. If it does not parse,
                        // ParseExact throws FormatException, which escrever does not catch.
                        DateTime data_novamente2 = DateTime.ParseExact(data_string2, Resources.StringTable.GetString68(), null);
                        // data_string3 is the text placed in field 5, in the CachedString1213
                        // format.
                        string data_string3 = data_novamente2.ToString(Resources.StringTable.CachedString1213());

                        // Repeats the same format-and-parse round trip to get data_novamente, the
                        // value the year test below reads. An invoice from 2024 fails that test,
                        // writes nothing and leaves i unchanged.
                        string data_string = all.data_protocolo.ToString(Resources.StringTable.GetString68());
                        DateTime data_novamente = DateTime.ParseExact(data_string, Resources.StringTable.GetString68(), null);
                        string data_string22 = data_novamente.ToString(Resources.StringTable.CachedString1213());

                        // Filtra datas anteriores a 2025
                        if (data_novamente.Year >= 2025)
                        {

                        // Field 5 takes the reformatted date text computed above.
                        s_5_dataemissao = data_string3;
                        // Initial and final number are both set to the same invoice number, so
                        // each entry line covers exactly one document.
                        s_6_numeroinicial = all.numero;
                        s_7_numerofinal = all.numero;
                        // Document species is a fixed constant on every line.
                        s_8_especiedocumento = Resources.StringTable.CachedString1214();
                        // The series is the GetString102 constant, the same value that starts the
                        // local nature code below.
                        s_9_serie = Resources.StringTable.GetString102();
                        // The amount comes from valor_do_servico.ToString(), which follows the
                        // current culture. Each CachedString448 in it is then replaced by
                        // GetString64. CachedString448 is also one of the separators in the entry
                        // line, so leaving it in the amount would split this field in two and
                        // shift every later column.
                        s_10_valorcontabil = all.valor_do_servico.ToString().Replace(Resources.StringTable.CachedString448(), Resources.StringTable.GetString64());
                        // ISS base, rate and amount are written as CachedString447, the same value
                        // zerarVariável gives them, so they never come from the invoice.
                        s_11_base_iss = Resources.StringTable.CachedString447();
                        s_12_aliq_iss = Resources.StringTable.CachedString447();
                        s_13_iss_calculado = Resources.StringTable.CachedString447();
                        // The observation text is cleared to GetString16 on every line.
                        s_14_observacao = Resources.StringTable.GetString16();
                        // The IRRF group is filled only when vRetIRRF is neither CachedString447
                        // nor GetString16. Otherwise fields 15 to 17 and 170 keep the values
                        // zerarVariável left after the previous line, or, for the first line,
                        // whatever they held when escrever began. A null vRetIRRF passes both
                        // tests and concatenates as empty text.
                        if (all.vRetIRRF != Resources.StringTable.CachedString447() && all.vRetIRRF != Resources.StringTable.GetString16())
                        {

                            // The IRRF base is the full service amount, converted exactly as field
                            // 10 is, including the separator replacement.
                            s_15_baseirrf = all.valor_do_servico.ToString().Replace(Resources.StringTable.CachedString448(), Resources.StringTable.GetString64());
                            // The IRRF rate is a fixed constant and is not computed from the
                            // withheld amount and the base.
                            s_16_aliq_irrf = Resources.StringTable.CachedString1215();
                            // The withheld amount is copied as text with no separator replacement,
                            // unlike the base.
                            s_17_valor_irrf = all.vRetIRRF;
                            // The IRRF revenue code is reset to GetString16 by zerarVariável, so
                            // it appears only on lines where a withheld IRRF was found.
                            s_170_Codigo_de_receita_IRRF = Resources.StringTable.CachedString1216();

                        }
                        // Payment condition is a fixed constant; the debit and credit accounts
                        // below are left as GetString16.
                        s_18_condicao_pagamento = Resources.StringTable.CachedString821();
                        s_19_conta_debito = Resources.StringTable.GetString16();
                        s_20_conta_credito = Resources.StringTable.GetString16();
                        // Field 21 and field 22 receive the same CachedString447 value the reset
                        // gives them.
                        Campo21 = Resources.StringTable.CachedString447();
                        s_22_valor_isenta_iss = Resources.StringTable.CachedString447();
                        // Field 42 is set to GetString16 here although zerarVariável resets it to
                        // CachedString447, so every written line carries the GetString16 value.
                        s_42_Valor_da_retenção_de_INSS_da_nota_de_serviço = Resources.StringTable.GetString16();
                        // Entry type, municipal activity code and observation type are fixed
                        // constants for every line.
                        s_45_tipo_lancamento = Resources.StringTable.CachedString1217();
                        s_49_codigo_atividade_municipal = Resources.StringTable.CachedString1218();
                        s_98_tipo_observacao = Resources.StringTable.GetString120();
                        // The nature prefix defaults to the GetString102 constant, used when
                        // provider and taker are in the same state.
                        string teste_codigo_natureza = Resources.StringTable.GetString102();

                        // The states are compared as exact strings, so case or spacing differences
                        // count as different states and switch the prefix to CachedString671.
                        if (all.UF_emitente != all.UF_tomador)
                        {
                            teste_codigo_natureza = Resources.StringTable.CachedString671();
                        }



                        // Field 99 is the prefix plus the fixed CachedString1219 suffix, so it
                        // takes only one of two values.
                        s_99_codigo_natureza = teste_codigo_natureza + Resources.StringTable.CachedString1219();
                        // The PIS, COFINS, social contribution and ISS retention fields are forced
                        // to GetString16 here, replacing the CachedString447 reset value; none of
                        // these amounts is read from the invoice.
                        s_100_valor_retencao_pis = Resources.StringTable.GetString16();
                        s_101_valor_retencao_cofins = Resources.StringTable.GetString16();
                        s_102_valor_da_contribuicao_social = Resources.StringTable.GetString16();
                        s_107_Valor_da_Retencao_do_iss = Resources.StringTable.GetString16();
                        // Same constant that zerarVariável assigns, so the document type is
                        // identical on every line.
                        s_171_tipo_documento = Resources.StringTable.CachedString1081();
                        // The glosa retention fields 177 to 179 are set to GetString16, replacing
                        // their CachedString447 reset value; field 176 keeps the reset value.
                        s_177_valor_do_PIS_de_retenção_da_Glosa = Resources.StringTable.GetString16();
                        s_178_valor_do_COFINS_de_retenção_da_Glosa = Resources.StringTable.GetString16();
                        s_179_alor_do_CSLL_de_retenção_da_Glosa = Resources.StringTable.GetString16();

                        // Replaces the CachedString1230 reset value, so field 188 always holds
                        // GetString16 in this file.
                        s_188_indicador_da_natureza_da_retencao = Resources.StringTable.GetString16();

                        // At this point this always equals Cnpj_auditoria, because only matching
                        // invoices reach here.
                        s_202_cnpj_tomador = all.cnpj_tomador;

                        // State registration and financial account get the same constants
                        // zerarVariável assigns.
                        s_206_inscricao_estadual = Resources.StringTable.CachedString1083();
                        s_209_contafinanceira = Resources.StringTable.CachedString1084();
                        // The invoice access key goes into field 228; zerarVariável clears it
                        // after the line.
                        s_228_Chave_DFe_Sped = all.chaveacesso;           //  chaveacesso
                        // Fields 237 to 240 are reset to CachedString425 by zerarVariável but set
                        // to GetString16 here before writing, so the reset value never reaches
                        // this file.
                        Campo237 = Resources.StringTable.GetString16();
                        Campo238 = Resources.StringTable.GetString16();
                        Campo239 = Resources.StringTable.GetString16();
                        Campo240 = Resources.StringTable.GetString16();

                        // Fields are concatenated in field-number order, with Uf in position 4.
                        // Each is followed by a separator fixed by its position (CachedString1221,
                        // 1222, 1223, 448 or 1220), and the line starts and ends with
                        // CachedString1220. Fields not assigned above, such as most CampoNN, s_112
                        // to s_114, s_150, s_167, s_176, s_189, s_222 to s_225 and s_234, take
                        // their values from zerarVariável. Moving one field or separator shifts
                        // every later column, so position and separator must change together. Null
                        // fields concatenate as empty text.
                        writer.WriteLine(Resources.StringTable.CachedString1220() +
    s_1_chave + Resources.StringTable.CachedString1221() +
    s_2_cnpjprestador + Resources.StringTable.CachedString1221() +
    s_3_codigocidade + Resources.StringTable.CachedString1221() +
    Uf + Resources.StringTable.CachedString1221() +
    s_5_dataemissao + Resources.StringTable.CachedString1221() +
    s_6_numeroinicial + Resources.StringTable.CachedString1221() +
    s_7_numerofinal + Resources.StringTable.CachedString1221() +
    s_8_especiedocumento + Resources.StringTable.CachedString1221() +
    s_9_serie + Resources.StringTable.CachedString1222() +
    s_10_valorcontabil + Resources.StringTable.CachedString448() +
    s_11_base_iss + Resources.StringTable.CachedString448() +
    s_12_aliq_iss + Resources.StringTable.CachedString448() +
    s_13_iss_calculado + Resources.StringTable.CachedString1223() +
    s_14_observacao + Resources.StringTable.CachedString1222() +
    s_15_baseirrf + Resources.StringTable.CachedString448() +
    s_16_aliq_irrf + Resources.StringTable.CachedString448() +
    s_17_valor_irrf + Resources.StringTable.CachedString1223() +
    s_18_condicao_pagamento + Resources.StringTable.CachedString1221() +
    s_19_conta_debito + Resources.StringTable.CachedString1221() +
    s_20_conta_credito + Resources.StringTable.CachedString1222() +
    Campo21 + Resources.StringTable.CachedString448() +
    s_22_valor_isenta_iss + Resources.StringTable.CachedString448() +
    Campo23 + Resources.StringTable.CachedString1223() +
    Campo24 + Resources.StringTable.CachedString1222() +
    Campo25 + Resources.StringTable.CachedString1223() +
    Campo26 + Resources.StringTable.CachedString1222() +
    Campo27 + Resources.StringTable.CachedString1223() +
    Campo28 + Resources.StringTable.CachedString1222() +
    Campo29 + Resources.StringTable.CachedString1223() +
    Campo30 + Resources.StringTable.CachedString1222() +
    Campo31 + Resources.StringTable.CachedString1223() +
    Campo32 + Resources.StringTable.CachedString1222() +
    Campo33 + Resources.StringTable.CachedString1223() +
    Campo34 + Resources.StringTable.CachedString1222() +
    Campo35 + Resources.StringTable.CachedString1223() +
    Campo36 + Resources.StringTable.CachedString1222() +
    Campo37 + Resources.StringTable.CachedString1223() +
    Campo38 + Resources.StringTable.CachedString1222() +
    Campo39 + Resources.StringTable.CachedString1223() +
    Campo40 + Resources.StringTable.CachedString1222() +
    Campo41 + Resources.StringTable.CachedString448() +
    s_42_Valor_da_retenção_de_INSS_da_nota_de_serviço + Resources.StringTable.CachedString1223() +
    Campo43 + Resources.StringTable.CachedString1221() +
    Campo44 + Resources.StringTable.CachedString1221() +
    s_45_tipo_lancamento + Resources.StringTable.CachedString1221() +
    Campo46 + Resources.StringTable.CachedString1221() +
    Campo47 + Resources.StringTable.CachedString1222() +
    Campo48 + Resources.StringTable.CachedString1223() +
    s_49_codigo_atividade_municipal + Resources.StringTable.CachedString1221() +
    Campo50 + Resources.StringTable.CachedString1222() +
    Campo51 + Resources.StringTable.CachedString448() +
    Campo52 + Resources.StringTable.CachedString448() +
    Campo53 + Resources.StringTable.CachedString448() +
    Campo54 + Resources.StringTable.CachedString448() +
    Campo55 + Resources.StringTable.CachedString448() +
    Campo56 + Resources.StringTable.CachedString448() +
    Campo57 + Resources.StringTable.CachedString448() +
    Campo58 + Resources.StringTable.CachedString448() +
    Campo59 + Resources.StringTable.CachedString448() +
    Campo60 + Resources.StringTable.CachedString448() +
    Campo61 + Resources.StringTable.CachedString448() +
    Campo62 + Resources.StringTable.CachedString448() +
    Campo63 + Resources.StringTable.CachedString448() +
    Campo64 + Resources.StringTable.CachedString448() +
    Campo65 + Resources.StringTable.CachedString448() +
    Campo66 + Resources.StringTable.CachedString448() +
    Campo67 + Resources.StringTable.CachedString448() +
    Campo68 + Resources.StringTable.CachedString448() +
    Campo69 + Resources.StringTable.CachedString448() +
    Campo70 + Resources.StringTable.CachedString448() +
    Campo71 + Resources.StringTable.CachedString448() +
    Campo72 + Resources.StringTable.CachedString448() +
    Campo73 + Resources.StringTable.CachedString448() +
    Campo74 + Resources.StringTable.CachedString448() +
    Campo75 + Resources.StringTable.CachedString448() +
    Campo76 + Resources.StringTable.CachedString448() +
    Campo77 + Resources.StringTable.CachedString448() +
    Campo78 + Resources.StringTable.CachedString448() +
    Campo79 + Resources.StringTable.CachedString448() +
    Campo80 + Resources.StringTable.CachedString448() +
    Campo81 + Resources.StringTable.CachedString448() +
    Campo82 + Resources.StringTable.CachedString448() +
    Campo83 + Resources.StringTable.CachedString448() +
    Campo84 + Resources.StringTable.CachedString448() +
    Campo85 + Resources.StringTable.CachedString448() +
    Campo86 + Resources.StringTable.CachedString448() +
    Campo87 + Resources.StringTable.CachedString448() +
    Campo88 + Resources.StringTable.CachedString448() +
    Campo89 + Resources.StringTable.CachedString448() +
    Campo90 + Resources.StringTable.CachedString448() +
    Campo91 + Resources.StringTable.CachedString448() +
    Campo92 + Resources.StringTable.CachedString448() +
    Campo93 + Resources.StringTable.CachedString448() +
    Campo94 + Resources.StringTable.CachedString448() +
    Campo95 + Resources.StringTable.CachedString448() +
    Campo96 + Resources.StringTable.CachedString448() +
    Campo97 + Resources.StringTable.CachedString1223() +
    s_98_tipo_observacao + Resources.StringTable.CachedString1221() +
    s_99_codigo_natureza + Resources.StringTable.CachedString1222() +
    s_100_valor_retencao_pis + Resources.StringTable.CachedString448() +
    s_101_valor_retencao_cofins + Resources.StringTable.CachedString448() +
    s_102_valor_da_contribuicao_social + Resources.StringTable.CachedString448() +
    Campo103 + Resources.StringTable.CachedString1223() +
    Campo104 + Resources.StringTable.CachedString1221() +
    Campo105 + Resources.StringTable.CachedString1221() +
    Campo106 + Resources.StringTable.CachedString1222() +
    s_107_Valor_da_Retencao_do_iss + Resources.StringTable.CachedString1223() +
    Campo108 + Resources.StringTable.CachedString1221() +
    Campo109 + Resources.StringTable.CachedString1221() +
    Campo110 + Resources.StringTable.CachedString1221() +
    Campo111 + Resources.StringTable.CachedString1222() +
    s_112_Código_de_receita_da_Retenção_do_PIS + Resources.StringTable.CachedString448() +
    s_113_Codigo_de_receita_da_Retenção_do_COFINS + Resources.StringTable.CachedString448() +
    s_114_Código_de_receita_da_Retenção_da_CONTRIBUIÇÃO_social + Resources.StringTable.CachedString1223() +
    Campo115 + Resources.StringTable.CachedString1221() +
    Campo116 + Resources.StringTable.CachedString1221() +
    Campo117 + Resources.StringTable.CachedString1222() +
    Campo118 + Resources.StringTable.CachedString448() +
    Campo119 + Resources.StringTable.CachedString448() +
    Campo120 + Resources.StringTable.CachedString448() +
    Campo121 + Resources.StringTable.CachedString448() +
    Campo122 + Resources.StringTable.CachedString448() +
    Campo123 + Resources.StringTable.CachedString448() +
    Campo124 + Resources.StringTable.CachedString448() +
    Campo125 + Resources.StringTable.CachedString448() +
    Campo126 + Resources.StringTable.CachedString448() +
    Campo127 + Resources.StringTable.CachedString448() +
    Campo128 + Resources.StringTable.CachedString1223() +
    Campo129 + Resources.StringTable.CachedString1221() +
    Campo130 + Resources.StringTable.CachedString1221() +
    Campo131 + Resources.StringTable.CachedString1222() +
    Campo132 + Resources.StringTable.CachedString448() +
    Campo133 + Resources.StringTable.CachedString1223() +
    Campo134 + Resources.StringTable.CachedString1222() +
    Campo135 + Resources.StringTable.CachedString1223() +
    Campo136 + Resources.StringTable.CachedString1221() +
    Campo137 + Resources.StringTable.CachedString1221() +
    Campo138 + Resources.StringTable.CachedString1221() +
    Campo139 + Resources.StringTable.CachedString1221() +
    Campo140 + Resources.StringTable.CachedString1222() +
    Campo141 + Resources.StringTable.CachedString1223() +
    Campo142 + Resources.StringTable.CachedString1221() +
    Campo143 + Resources.StringTable.CachedString1221() +
    Campo144 + Resources.StringTable.CachedString1221() +
    Campo145 + Resources.StringTable.CachedString1221() +
    Campo146 + Resources.StringTable.CachedString1221() +
    Campo147 + Resources.StringTable.CachedString1221() +
    Campo148 + Resources.StringTable.CachedString1221() +
    Campo149 + Resources.StringTable.CachedString1221() +
    s_150_Chave_da_nota_NFSE + Resources.StringTable.CachedString1221() +
    Campo151 + Resources.StringTable.CachedString1222() +
    Campo152 + Resources.StringTable.CachedString448() +
    Campo153 + Resources.StringTable.CachedString448() +
    Campo154 + Resources.StringTable.CachedString1223() +
    Campo155 + Resources.StringTable.CachedString1222() +
    Campo156 + Resources.StringTable.CachedString448() +
    Campo157 + Resources.StringTable.CachedString1223() +
    Campo158 + Resources.StringTable.CachedString1222() +
    Campo159 + Resources.StringTable.CachedString448() +
    Campo160 + Resources.StringTable.CachedString448() +
    Campo161 + Resources.StringTable.CachedString1223() +
    Campo162 + Resources.StringTable.CachedString1222() +
    Campo163 + Resources.StringTable.CachedString448() +
    Campo164 + Resources.StringTable.CachedString1223() +
    Campo165 + Resources.StringTable.CachedString1221() +
    Campo166 + Resources.StringTable.CachedString1221() +
    s_167_Codigo_da_Natureza_de_Receita + Resources.StringTable.CachedString1221() +
    Campo168 + Resources.StringTable.CachedString1221() +
    Campo169 + Resources.StringTable.CachedString1222() +
    s_170_Codigo_de_receita_IRRF + Resources.StringTable.CachedString1223() +
    s_171_tipo_documento + Resources.StringTable.CachedString1221() +
    Campo172 + Resources.StringTable.CachedString1221() +
    Campo173 + Resources.StringTable.CachedString1222() +
    Campo174 + Resources.StringTable.CachedString448() +
    Campo175 + Resources.StringTable.CachedString448() +
    s_176_valor_da_Glosa + Resources.StringTable.CachedString448() +
    s_177_valor_do_PIS_de_retenção_da_Glosa + Resources.StringTable.CachedString448() +
    s_178_valor_do_COFINS_de_retenção_da_Glosa + Resources.StringTable.CachedString448() +
    s_179_alor_do_CSLL_de_retenção_da_Glosa + Resources.StringTable.CachedString448() +
    Campo180 + Resources.StringTable.CachedString448() +
    Campo181 + Resources.StringTable.CachedString448() +
    Campo182 + Resources.StringTable.CachedString1223() +
    Campo183 + Resources.StringTable.CachedString1221() +
    Campo184 + Resources.StringTable.CachedString1221() +
    Campo185 + Resources.StringTable.CachedString1221() +
    Campo186 + Resources.StringTable.CachedString1221() +
    Campo187 + Resources.StringTable.CachedString1221() +
    s_188_indicador_da_natureza_da_retencao + Resources.StringTable.CachedString1221() +
    s_189_Codigo_da_atividade_para_contribuição_previdenciaria + Resources.StringTable.CachedString1221() +
    Campo190 + Resources.StringTable.CachedString1221() +
    Campo191 + Resources.StringTable.CachedString1221() +
    Campo192 + Resources.StringTable.CachedString1222() +
    Campo193 + Resources.StringTable.CachedString448() +
    Campo194 + Resources.StringTable.CachedString448() +
    Campo195 + Resources.StringTable.CachedString1223() +
    Campo196 + Resources.StringTable.CachedString1221() +
    Campo197 + Resources.StringTable.CachedString1221() +
    Campo198 + Resources.StringTable.CachedString1222() +
    Campo199 + Resources.StringTable.CachedString448() +
    Campo200 + Resources.StringTable.CachedString448() +
    Campo201 + Resources.StringTable.CachedString1223() +
    s_202_cnpj_tomador + Resources.StringTable.CachedString1221() +
    Campo203 + Resources.StringTable.CachedString1221() +
    Campo204 + Resources.StringTable.CachedString1222() +
    Campo205 + Resources.StringTable.CachedString1223() +
    s_206_inscricao_estadual + Resources.StringTable.CachedString1222() +
    Campo207 + Resources.StringTable.CachedString448() +
    Campo208 + Resources.StringTable.CachedString1223() +
    s_209_contafinanceira + Resources.StringTable.CachedString1221() +
    Campo210 + Resources.StringTable.CachedString1222() +
    Campo211 + Resources.StringTable.CachedString448() +
    Campo212 + Resources.StringTable.CachedString448() +
    Campo213 + Resources.StringTable.CachedString448() +
    Campo214 + Resources.StringTable.CachedString448() +
    Campo215 + Resources.StringTable.CachedString448() +
    Campo216 + Resources.StringTable.CachedString448() +
    Campo217 + Resources.StringTable.CachedString448() +
    Campo218 + Resources.StringTable.CachedString448() +
    Campo219 + Resources.StringTable.CachedString448() +
    Campo220 + Resources.StringTable.CachedString448() +
    Campo221 + Resources.StringTable.CachedString1223() +
    s_222_ndicador_da_obra + Resources.StringTable.CachedString1221() +
    s_223_CNO_Código_nacional_de_obra + Resources.StringTable.CachedString1222() +
    s_224_Tipo_do_serviço_conforme_tabela + Resources.StringTable.CachedString1223() +
    s_225_incidencia_cprb + Resources.StringTable.CachedString1221() +
    Campo226 + Resources.StringTable.CachedString1221() +
    Campo227 + Resources.StringTable.CachedString1221() +
    s_228_Chave_DFe_Sped + Resources.StringTable.CachedString1221() +

    Campo229 + Resources.StringTable.CachedString1222() +
    Campo230 + Resources.StringTable.CachedString448() +
    Campo231 + Resources.StringTable.CachedString448() +
    Campo232 + Resources.StringTable.CachedString448() +
    Campo233 + Resources.StringTable.CachedString448() +
    s_234_Receita_INSS + Resources.StringTable.CachedString448() +
    Campo235 + Resources.StringTable.CachedString1223() +
    Campo236 + Resources.StringTable.CachedString1222() +
    Campo237 + Resources.StringTable.CachedString448() +
    Campo238 + Resources.StringTable.CachedString448() +
    Campo239 + Resources.StringTable.CachedString448() +
    Campo240 + Resources.StringTable.CachedString1223() +
    Campo241 + Resources.StringTable.CachedString1220() +

    Campo242 + Resources.StringTable.CachedString448() +
    Campo243 + Resources.StringTable.CachedString448() +
    Campo244 + Resources.StringTable.CachedString448() +
    Campo245 + Resources.StringTable.CachedString1223() +
    Campo246 + Resources.StringTable.CachedString1220() +

    Campo247 + Resources.StringTable.CachedString448() +
    Campo248 + Resources.StringTable.CachedString448() +
    Campo249 + Resources.StringTable.CachedString448() +
    Campo250 + Resources.StringTable.CachedString1223() +
    Campo251 + Resources.StringTable.CachedString1220() +

    Campo252 + Resources.StringTable.CachedString448() +
    Campo253 + Resources.StringTable.CachedString448() +
    Campo254 + Resources.StringTable.CachedString448() +
    Campo255 + Resources.StringTable.CachedString1223() +
    Campo256 + Resources.StringTable.CachedString1220() +

    Campo257 + Resources.StringTable.CachedString448() +
    Campo258 + Resources.StringTable.CachedString448() +
    Campo259 + Resources.StringTable.CachedString448() +
    Campo260 + Resources.StringTable.CachedString1223() +
    Campo261 + Resources.StringTable.CachedString1220() +

    Campo262 + Resources.StringTable.CachedString448() +
    Campo263 + Resources.StringTable.CachedString448() +
    Campo264 + Resources.StringTable.CachedString1220()
);

                        // Incremented only after a line is written, which keeps the keys
                        // consecutive across skipped invoices.
                        i++;

                        // Restores every field before the next invoice. Without it, fields set
                        // only under a condition, such as the IRRF group, would carry one
                        // invoice's values into the next line.
                        zerarVariável();
                    }
                }

                }

            }

            // Closing flushes and releases the entries file before the list is replaced; this
            // writer is not used again.
            writer.Close();

            // Deixa apenas um elemento
            this.lista_XML_servico2 = this.lista_XML_servico2. // No caso de ter XML do mesmo CPNJ
                GroupBy(x => x.cnpj_emitente). 
                Select(g => g.FirstOrDefault(x => x.cnpj_tomador == Cnpj_auditoria) ?? g.First()).ToList();

            // This pass reads the list as already reduced to one invoice per cnpj_emitente. The
            // reduction prefers an invoice whose cnpj_tomador matches Cnpj_auditoria, so a
            // provider with any matching invoice keeps a matching one and gets a participant
            // record. Example: invoices A (other taker), A (audited), B (audited) reduce to
            // A (audited) and B, and both are written.
            foreach (var all in this.lista_XML_servico2)
            {
                // Same invoice-independent guard as the first pass.
                if (codigoEmpresa != Resources.StringTable.GetString16() && razaoSocial != Resources.StringTable.GetString16())
                {
                    // After the reduction each provider appears once. A provider with no invoice
                    // for the audited company kept g.First(), which fails this test, so it gets no
                    // participant line.
                    if (all.cnpj_tomador == Cnpj_auditoria)
                    {
                        // The participant line holds the counter, the provider CNPJ, the name
                        // three times, the street, district, city and state, the CNPJ again and
                        // the name once more. Fixed separators sit between them and
                        // CachedString1228 ends the line. CachedString448 is removed from the text
                        // fields and the second CNPJ, but not from the first CNPJ or the state.
                        // Replace is called on nome_emitente, logradouro, bairro and
                        // municipio_emitente, so a null in any of them throws
                        // NullReferenceException, which escrever does not catch.
                        writerParticipantes.WriteLine(i2.ToString() + Resources.StringTable.CachedString1224() + all.cnpj_emitente + Resources.StringTable.CachedString1221() + all.nome_emitente.Replace(Resources.StringTable.CachedString448(), Resources.StringTable.GetString16()) + Resources.StringTable.CachedString1221() + all.nome_emitente.Replace(Resources.StringTable.CachedString448(), Resources.StringTable.GetString16()) + Resources.StringTable.CachedString1221() + all.logradouro.Replace(Resources.StringTable.CachedString448(), Resources.StringTable.GetString16()) + Resources.StringTable.CachedString1225() + all.bairro.Replace(Resources.StringTable.CachedString448(), Resources.StringTable.GetString16()) + Resources.StringTable.CachedString1226() + all.municipio_emitente.Replace(Resources.StringTable.CachedString448(), Resources.StringTable.GetString16()) + Resources.StringTable.CachedString1221() + all.UF_emitente + Resources.StringTable.CachedString1227() + all.cnpj_emitente.Replace(Resources.StringTable.CachedString448(), Resources.StringTable.GetString16()) + Resources.StringTable.CachedString1221() + all.nome_emitente.Replace(Resources.StringTable.CachedString448(), Resources.StringTable.GetString16()) + Resources.StringTable.CachedString1228());
                        // Numbers run 1, 2, 3 over written lines only. GroupBy keeps groups in the
                        // order each key first appears, so providers are numbered by the position
                        // of their first invoice in the list.
                        i2++;
                    }
                }

            }

            // The year filter of the first pass is not applied here. A provider whose invoices all
            // predate 2025 still gets a participant record if any of its invoices has the audited
            // company as taker.
            writerParticipantes.Close();





        }

        /// <summary>
        /// Sets every field read by the entry line in escrever to a default, and is called after
        /// each written line. Most amount fields get CachedString447 and most text or code fields
        /// GetString16, while a few get their own constants. escrever assigns other values to
        /// fields 42, 100 to 102, 107, 177 to 179, 188 and 237 to 240 before writing. Through
        /// escrever, only the defaults of fields it leaves untouched reach the file.
        /// </summary>
        public void zerarVariável()
        {
            s_1_chave = Resources.StringTable.GetString16();
            s_2_cnpjprestador = Resources.StringTable.GetString16();
            // City code and the two invoice numbers below share the CachedString425 default, also
            // used for Campo103.
            s_3_codigocidade = Resources.StringTable.CachedString425();
            Uf = Resources.StringTable.GetString16();
            s_5_dataemissao = Resources.StringTable.GetString16();
            s_6_numeroinicial = Resources.StringTable.CachedString425();
            s_7_numerofinal = Resources.StringTable.CachedString425();
            s_8_especiedocumento = Resources.StringTable.GetString16();
            s_9_serie = Resources.StringTable.GetString16();
            // The accounting value and the ISS fields start at CachedString447, the same constant
            // escrever writes for ISS.
            s_10_valorcontabil = Resources.StringTable.CachedString447();
            s_11_base_iss = Resources.StringTable.CachedString447();
            s_12_aliq_iss = Resources.StringTable.CachedString447();
            s_13_iss_calculado = Resources.StringTable.CachedString447();
            s_14_observacao = Resources.StringTable.GetString16();
            // These IRRF defaults are what an invoice without a withheld IRRF gets in fields 15 to
            // 17.
            s_15_baseirrf = Resources.StringTable.CachedString447();
            s_16_aliq_irrf = Resources.StringTable.CachedString447();
            s_17_valor_irrf = Resources.StringTable.CachedString447();
            s_18_condicao_pagamento = Resources.StringTable.GetString16();
            s_19_conta_debito = Resources.StringTable.GetString16();
            s_20_conta_credito = Resources.StringTable.GetString16();
            Campo21 = Resources.StringTable.CachedString447();
            s_22_valor_isenta_iss = Resources.StringTable.CachedString447();
            Campo23 = Resources.StringTable.CachedString447();
            Campo24 = Resources.StringTable.GetString16();
            Campo25 = Resources.StringTable.CachedString447();
            Campo26 = Resources.StringTable.GetString16();
            Campo27 = Resources.StringTable.CachedString447();
            Campo28 = Resources.StringTable.GetString16();
            Campo29 = Resources.StringTable.CachedString447();
            Campo30 = Resources.StringTable.GetString16();
            Campo31 = Resources.StringTable.CachedString447();
            Campo32 = Resources.StringTable.GetString16();
            Campo33 = Resources.StringTable.CachedString447();
            Campo34 = Resources.StringTable.GetString16();
            Campo35 = Resources.StringTable.CachedString447();
            Campo36 = Resources.StringTable.GetString16();
            Campo37 = Resources.StringTable.CachedString447();
            Campo38 = Resources.StringTable.GetString16();
            Campo39 = Resources.StringTable.CachedString447();
            Campo40 = Resources.StringTable.GetString16();
            Campo41 = Resources.StringTable.CachedString447();
            // escrever replaces this default with GetString16 before every line it writes.
            s_42_Valor_da_retenção_de_INSS_da_nota_de_serviço = Resources.StringTable.CachedString447();
            Campo43 = Resources.StringTable.GetString16();
            Campo44 = Resources.StringTable.GetString16();
            s_45_tipo_lancamento = Resources.StringTable.GetString16();
            Campo46 = Resources.StringTable.GetString16();
            Campo47 = Resources.StringTable.GetString16();
            Campo48 = Resources.StringTable.CachedString447();
            s_49_codigo_atividade_municipal = Resources.StringTable.GetString16();
            Campo50 = Resources.StringTable.GetString16();
            Campo51 = Resources.StringTable.CachedString447();
            Campo52 = Resources.StringTable.CachedString447();
            Campo53 = Resources.StringTable.CachedString447();
            Campo54 = Resources.StringTable.CachedString447();
            Campo55 = Resources.StringTable.CachedString447();
            Campo56 = Resources.StringTable.CachedString447();
            Campo57 = Resources.StringTable.CachedString447();
            Campo58 = Resources.StringTable.CachedString447();
            Campo59 = Resources.StringTable.CachedString447();
            Campo60 = Resources.StringTable.CachedString447();
            Campo61 = Resources.StringTable.CachedString447();
            Campo62 = Resources.StringTable.CachedString447();
            Campo63 = Resources.StringTable.CachedString447();
            Campo64 = Resources.StringTable.CachedString447();
            Campo65 = Resources.StringTable.CachedString447();
            Campo66 = Resources.StringTable.CachedString447();
            Campo67 = Resources.StringTable.CachedString447();
            Campo68 = Resources.StringTable.CachedString447();
            Campo69 = Resources.StringTable.CachedString447();
            Campo70 = Resources.StringTable.CachedString447();
            Campo71 = Resources.StringTable.CachedString447();
            Campo72 = Resources.StringTable.CachedString447();
            Campo73 = Resources.StringTable.CachedString447();
            Campo74 = Resources.StringTable.CachedString447();
            Campo75 = Resources.StringTable.CachedString447();
            Campo76 = Resources.StringTable.CachedString447();
            Campo77 = Resources.StringTable.CachedString447();
            Campo78 = Resources.StringTable.CachedString447();
            Campo79 = Resources.StringTable.CachedString447();
            Campo80 = Resources.StringTable.CachedString447();
            Campo81 = Resources.StringTable.CachedString447();
            Campo82 = Resources.StringTable.CachedString447();
            Campo83 = Resources.StringTable.CachedString447();
            Campo84 = Resources.StringTable.CachedString447();
            Campo85 = Resources.StringTable.CachedString447();
            Campo86 = Resources.StringTable.CachedString447();
            Campo87 = Resources.StringTable.CachedString447();
            Campo88 = Resources.StringTable.CachedString447();
            Campo89 = Resources.StringTable.CachedString447();
            Campo90 = Resources.StringTable.CachedString447();
            Campo91 = Resources.StringTable.CachedString447();
            Campo92 = Resources.StringTable.CachedString447();
            Campo93 = Resources.StringTable.CachedString447();
            Campo94 = Resources.StringTable.CachedString447();
            Campo95 = Resources.StringTable.CachedString447();
            Campo96 = Resources.StringTable.CachedString447();
            Campo97 = Resources.StringTable.CachedString447();
            s_98_tipo_observacao = Resources.StringTable.GetString16();
            s_99_codigo_natureza = Resources.StringTable.GetString16();
            // escrever sets these three retention fields to GetString16, so this default is not
            // written by it.
            s_100_valor_retencao_pis = Resources.StringTable.CachedString447();
            s_101_valor_retencao_cofins = Resources.StringTable.CachedString447();
            s_102_valor_da_contribuicao_social = Resources.StringTable.CachedString447();
            Campo103 = Resources.StringTable.CachedString425();
            Campo104 = Resources.StringTable.GetString16();
            Campo105 = Resources.StringTable.GetString16();
            Campo106 = Resources.StringTable.GetString16();
            // Also replaced with GetString16 by escrever before writing.
            s_107_Valor_da_Retencao_do_iss = Resources.StringTable.CachedString447();
            Campo108 = Resources.StringTable.GetString16();
            Campo109 = Resources.StringTable.GetString16();
            Campo110 = Resources.StringTable.GetString16();
            Campo111 = Resources.StringTable.GetString16();
            // Fields 112 to 114 share CachedString1229 and escrever never changes them, so every
            // entry line after the first carries this value.
            s_112_Código_de_receita_da_Retenção_do_PIS = Resources.StringTable.CachedString1229();
            s_113_Codigo_de_receita_da_Retenção_do_COFINS = Resources.StringTable.CachedString1229();
            s_114_Código_de_receita_da_Retenção_da_CONTRIBUIÇÃO_social = Resources.StringTable.CachedString1229();
            Campo115 = Resources.StringTable.GetString16();
            Campo116 = Resources.StringTable.GetString16();
            Campo117 = Resources.StringTable.GetString16();
            Campo118 = Resources.StringTable.CachedString447();
            Campo119 = Resources.StringTable.CachedString447();
            Campo120 = Resources.StringTable.CachedString447();
            Campo121 = Resources.StringTable.CachedString447();
            Campo122 = Resources.StringTable.CachedString447();
            Campo123 = Resources.StringTable.CachedString447();
            Campo124 = Resources.StringTable.CachedString447();
            Campo125 = Resources.StringTable.CachedString447();
            Campo126 = Resources.StringTable.CachedString447();
            Campo127 = Resources.StringTable.CachedString447();
            Campo128 = Resources.StringTable.CachedString447();
            Campo129 = Resources.StringTable.GetString16();
            Campo130 = Resources.StringTable.GetString16();
            Campo131 = Resources.StringTable.GetString16();
            Campo132 = Resources.StringTable.CachedString447();
            Campo133 = Resources.StringTable.CachedString447();
            Campo134 = Resources.StringTable.GetString16();
            Campo135 = Resources.StringTable.CachedString447();
            Campo136 = Resources.StringTable.GetString16();
            Campo137 = Resources.StringTable.GetString16();
            Campo138 = Resources.StringTable.GetString16();
            Campo139 = Resources.StringTable.GetString16();
            Campo140 = Resources.StringTable.GetString16();
            Campo141 = Resources.StringTable.CachedString447();
            Campo142 = Resources.StringTable.GetString16();
            Campo143 = Resources.StringTable.GetString16();
            Campo144 = Resources.StringTable.GetString16();
            Campo145 = Resources.StringTable.GetString16();
            Campo146 = Resources.StringTable.GetString16();
            Campo147 = Resources.StringTable.GetString16();
            Campo148 = Resources.StringTable.GetString16();
            // Campo149 is the only field given CachedString462.
            Campo149 = Resources.StringTable.CachedString462();
            // escrever never assigns the NFSE key field, so after the first line it always holds
            // this default.
            s_150_Chave_da_nota_NFSE = Resources.StringTable.GetString16();
            Campo151 = Resources.StringTable.GetString16();

            Campo152 = Resources.StringTable.CachedString447();
            Campo153 = Resources.StringTable.CachedString447();
            Campo154 = Resources.StringTable.CachedString447();
            Campo155 = Resources.StringTable.GetString16();
            Campo156 = Resources.StringTable.CachedString447();
            Campo157 = Resources.StringTable.CachedString447();
            Campo158 = Resources.StringTable.GetString16();
            Campo159 = Resources.StringTable.CachedString447();
            Campo160 = Resources.StringTable.CachedString447();
            Campo161 = Resources.StringTable.CachedString447();
            Campo162 = Resources.StringTable.GetString16();
            Campo163 = Resources.StringTable.CachedString447();
            Campo164 = Resources.StringTable.CachedString447();
            Campo165 = Resources.StringTable.GetString16();
            Campo166 = Resources.StringTable.GetString16();

            // 236.03 - Retenção PIS/COFINS, por nota - Código Natureza de Receita - Não é no 171 por que lá é a para NFes

            s_167_Codigo_da_Natureza_de_Receita = Resources.StringTable.CachedString1082();
            Campo168 = Resources.StringTable.GetString16();
            Campo169 = Resources.StringTable.GetString16();
            // Clearing the IRRF revenue code here means it appears only on lines where escrever
            // found a withheld IRRF.
            s_170_Codigo_de_receita_IRRF = Resources.StringTable.GetString16();
            // Same constant escrever assigns to the document type, so its value does not depend on
            // call order.
            s_171_tipo_documento = Resources.StringTable.CachedString1081();
            Campo172 = Resources.StringTable.GetString16();
            Campo173 = Resources.StringTable.GetString16();
            Campo174 = Resources.StringTable.CachedString447();
            Campo175 = Resources.StringTable.CachedString447();

            // Field 176 keeps this default in the file, while 177 to 179 are replaced by escrever.
            s_176_valor_da_Glosa = Resources.StringTable.CachedString447();
            s_177_valor_do_PIS_de_retenção_da_Glosa = Resources.StringTable.CachedString447();
            s_178_valor_do_COFINS_de_retenção_da_Glosa = Resources.StringTable.CachedString447();
            s_179_alor_do_CSLL_de_retenção_da_Glosa = Resources.StringTable.CachedString447();
            Campo180 = Resources.StringTable.CachedString447();
            Campo181 = Resources.StringTable.CachedString447();
            Campo182 = Resources.StringTable.CachedString447();
            // Campo183 alone takes the GetString114 default.
            Campo183 = Resources.StringTable.GetString114();
            Campo184 = Resources.StringTable.GetString16();
            Campo185 = Resources.StringTable.GetString16();
            Campo186 = Resources.StringTable.GetString16();
            Campo187 = Resources.StringTable.GetString16();
            // escrever replaces this default with GetString16 before each line.
            s_188_indicador_da_natureza_da_retencao = Resources.StringTable.CachedString1230();
            s_189_Codigo_da_atividade_para_contribuição_previdenciaria = Resources.StringTable.GetString16();
            Campo190 = Resources.StringTable.GetString16();
            // Campo191 and Campo210 share the GetString73 default.
            Campo191 = Resources.StringTable.GetString73();
            Campo192 = Resources.StringTable.GetString16();
            // Fields 193 to 195 use CachedString1081, the same constant as the document type field
            // 171.
            Campo193 = Resources.StringTable.CachedString1081();
            Campo194 = Resources.StringTable.CachedString1081();
            Campo195 = Resources.StringTable.CachedString1081();
            Campo196 = Resources.StringTable.GetString16();
            Campo197 = Resources.StringTable.GetString16();
            Campo198 = Resources.StringTable.GetString16();
            Campo199 = Resources.StringTable.CachedString447();
            Campo200 = Resources.StringTable.CachedString447();
            Campo201 = Resources.StringTable.CachedString447();
            // Cleared here and set from cnpj_tomador for each written invoice.
            s_202_cnpj_tomador = Resources.StringTable.GetString16();
            Campo203 = Resources.StringTable.GetString16();
            Campo204 = Resources.StringTable.GetString16();
            Campo205 = Resources.StringTable.GetString16();
            // State registration and financial account keep the same constants escrever assigns to
            // them.
            s_206_inscricao_estadual = Resources.StringTable.CachedString1083();
            Campo207 = Resources.StringTable.GetString16();
            Campo208 = Resources.StringTable.GetString16();
            s_209_contafinanceira = Resources.StringTable.CachedString1084();
            Campo210 = Resources.StringTable.GetString73();
            Campo211 = Resources.StringTable.CachedString447();
            Campo212 = Resources.StringTable.CachedString447();
            Campo213 = Resources.StringTable.CachedString447();
            Campo214 = Resources.StringTable.CachedString447();
            Campo215 = Resources.StringTable.CachedString447();
            Campo216 = Resources.StringTable.CachedString447();
            Campo217 = Resources.StringTable.CachedString447();
            Campo218 = Resources.StringTable.CachedString447();
            Campo219 = Resources.StringTable.CachedString447();
            Campo220 = Resources.StringTable.CachedString447();
            Campo221 = Resources.StringTable.CachedString447();
            // The construction indicator starts at CachedString447, while the construction code,
            // service type and CPRB fields below start at GetString16.
            s_222_ndicador_da_obra = Resources.StringTable.CachedString447();
            s_223_CNO_Código_nacional_de_obra = Resources.StringTable.GetString16();
            s_224_Tipo_do_serviço_conforme_tabela = Resources.StringTable.GetString16();
            s_225_incidencia_cprb = Resources.StringTable.GetString16();
            Campo226 = Resources.StringTable.GetString16();
            Campo227 = Resources.StringTable.GetString16();
            // The access key is cleared so one invoice's key cannot reach another line.
            s_228_Chave_DFe_Sped = Resources.StringTable.GetString16();
            Campo229 = Resources.StringTable.GetString16();
            Campo230 = Resources.StringTable.GetString16();
            Campo231 = Resources.StringTable.CachedString447();
            Campo232 = Resources.StringTable.CachedString447();
            Campo233 = Resources.StringTable.CachedString447();
            s_234_Receita_INSS = Resources.StringTable.GetString16();
            Campo235 = Resources.StringTable.CachedString447();
            Campo236 = Resources.StringTable.GetString16();
            // Fields 237 to 240 default to CachedString425 here, but escrever sets them to
            // GetString16 before writing.
            Campo237 = Resources.StringTable.CachedString425();
            Campo238 = Resources.StringTable.CachedString425();
            Campo239 = Resources.StringTable.CachedString425();
            Campo240 = Resources.StringTable.CachedString425();
            Campo241 = Resources.StringTable.GetString16();


            // Fields 242 to 264 form groups of five ending at fields 246, 251, 256 and 261, each
            // followed by a CachedString1220 separator in the entry line; all of them default to
            // GetString16.
            Campo242 = Resources.StringTable.GetString16();
            Campo243 = Resources.StringTable.GetString16();
            Campo244 = Resources.StringTable.GetString16();
            Campo245 = Resources.StringTable.GetString16();
            Campo246 = Resources.StringTable.GetString16();

            Campo247 = Resources.StringTable.GetString16();
            Campo248 = Resources.StringTable.GetString16();
            Campo249 = Resources.StringTable.GetString16();
            Campo250 = Resources.StringTable.GetString16();
            Campo251 = Resources.StringTable.GetString16();

            Campo252 = Resources.StringTable.GetString16();
            Campo253 = Resources.StringTable.GetString16();
            Campo254 = Resources.StringTable.GetString16();
            Campo255 = Resources.StringTable.GetString16();
            Campo256 = Resources.StringTable.GetString16();

            Campo257 = Resources.StringTable.GetString16();
            Campo258 = Resources.StringTable.GetString16();
            Campo259 = Resources.StringTable.GetString16();
            Campo260 = Resources.StringTable.GetString16();
            Campo261 = Resources.StringTable.GetString16();

            Campo262 = Resources.StringTable.GetString16();
            Campo263 = Resources.StringTable.GetString16();
            // Last field of the entry line, followed by the closing CachedString1220.
            Campo264 = Resources.StringTable.GetString16();

        }
    }











}
