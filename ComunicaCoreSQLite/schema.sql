CREATE TABLE login (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    chave TEXT,
    senha TEXT,
    nome TEXT,
    tipo_instalacao TEXT,
    ordem_execucao INTEGER
);
CREATE TABLE destinatario (
    id INTEGER,
    chavedest TEXT,
    nome TEXT,
    tipo_conversao TEXT,
    dir_envio TEXT,
    dir_recebimento TEXT,
    cd_origem TEXT,
    nm_metodo TEXT,
    id_metodo INTEGER,
    cd_metodo_extensao TEXT,
    id_imprime_etiqueta BOOLEAN,
    dir_impressora TEXT,
    id_metodo_ativo BOOLEAN,
    id_existe_cfg_controle BOOLEAN,
    id_envia_arquivo BOOLEAN
);
CREATE TABLE log (
    sequencia INTEGER PRIMARY KEY AUTOINCREMENT,
    id INTEGER,
    data DATETIME,
    servico TEXT,
    chave TEXT,
    arquivo TEXT,
    tipo TEXT,
    erro TEXT,
    codpedlab TEXT
);
