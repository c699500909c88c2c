-- Schema and seed data of the CFDI database. The build runs it through sqlite3 when the output
-- folder has no database file.
CREATE TABLE usuarios (usuario TEXT PRIMARY KEY, clave TEXT, tipousuario TEXT);
-- Password of the seeded user "admin": "admin" (clave = function.Codifica("admin")).
INSERT INTO usuarios (usuario, clave, tipousuario) VALUES ('admin', '536514', 'ADMINISTRADOR');

CREATE TABLE contribuyentes (rfc TEXT, contribuyente TEXT, cp TEXT, pais TEXT, estado TEXT, municipio TEXT, localidad TEXT, colonia TEXT, numexterior TEXT, numinterior TEXT, calle TEXT);

CREATE TABLE cfdis (uuid TEXT PRIMARY KEY, version TEXT, tipo TEXT, fecha DATETIME, rfcemisor TEXT, rfcreceptor TEXT, rfc TEXT, total DOUBLE, complemento TEXT, totalcomplemento DOUBLE, cancelado BOOLEAN DEFAULT 0, xml TEXT);

-- The licensee data; activacion holds the stored activation key.
CREATE TABLE configuracion (rfc TEXT, propietario TEXT, clave TEXT, instalacion TEXT, cadenaserie1 TEXT, cadenaserie2 TEXT, activacion TEXT);
INSERT INTO configuracion VALUES ('AAA010101AAA', 'EMPRESA DE PRUEBA SA DE CV', 'CFDI01', '482913', 'SERIE-A1', 'SERIE-B2', '');

-- SAT's c_RegimenFiscal catalogue with the kind of person each regime applies to.
CREATE TABLE regimenfiscal (clave TEXT PRIMARY KEY, descripcion TEXT, fisica BOOLEAN, moral BOOLEAN);
INSERT INTO regimenfiscal VALUES ('601', 'General de Ley Personas Morales', 0, 1);
INSERT INTO regimenfiscal VALUES ('603', 'Personas Morales con Fines no Lucrativos', 0, 1);
INSERT INTO regimenfiscal VALUES ('605', 'Sueldos y Salarios e Ingresos Asimilados a Salarios', 1, 0);
INSERT INTO regimenfiscal VALUES ('606', 'Arrendamiento', 1, 0);
INSERT INTO regimenfiscal VALUES ('607', 'Régimen de Enajenación o Adquisición de Bienes', 1, 0);
INSERT INTO regimenfiscal VALUES ('608', 'Demás ingresos', 1, 0);
INSERT INTO regimenfiscal VALUES ('609', 'Consolidación', 0, 1);
INSERT INTO regimenfiscal VALUES ('610', 'Residentes en el Extranjero sin Establecimiento Permanente en México', 1, 1);
INSERT INTO regimenfiscal VALUES ('611', 'Ingresos por Dividendos (socios y accionistas)', 1, 0);
INSERT INTO regimenfiscal VALUES ('612', 'Personas Físicas con Actividades Empresariales y Profesionales', 1, 0);
INSERT INTO regimenfiscal VALUES ('614', 'Ingresos por intereses', 1, 0);
INSERT INTO regimenfiscal VALUES ('615', 'Régimen de los ingresos por obtención de premios', 1, 0);
INSERT INTO regimenfiscal VALUES ('616', 'Sin obligaciones fiscales', 1, 0);
INSERT INTO regimenfiscal VALUES ('620', 'Sociedades Cooperativas de Producción que optan por diferir sus ingresos', 0, 1);
INSERT INTO regimenfiscal VALUES ('621', 'Incorporación Fiscal', 1, 0);
INSERT INTO regimenfiscal VALUES ('622', 'Actividades Agrícolas, Ganaderas, Silvícolas y Pesqueras', 1, 1);
INSERT INTO regimenfiscal VALUES ('623', 'Opcional para Grupos de Sociedades', 0, 1);
INSERT INTO regimenfiscal VALUES ('624', 'Coordinados', 0, 1);
INSERT INTO regimenfiscal VALUES ('625', 'Régimen de las Actividades Empresariales con ingresos a través de Plataformas Tecnológicas', 1, 0);
INSERT INTO regimenfiscal VALUES ('626', 'Régimen Simplificado de Confianza', 1, 1);
INSERT INTO regimenfiscal VALUES ('628', 'Hidrocarburos', 0, 1);
INSERT INTO regimenfiscal VALUES ('629', 'De los Regímenes Fiscales Preferentes y de las Empresas Multinacionales', 1, 0);
INSERT INTO regimenfiscal VALUES ('630', 'Enajenación de acciones en bolsa de valores', 1, 0);
