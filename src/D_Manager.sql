CREATE TABLE [ディスク] (
    [ディスク番号] INTEGER PRIMARY KEY,
    [ディスク名] TEXT,
    [トラック番号] INTEGER,
    [カテゴリ] TEXT,
    [作成日時] TEXT,
    [コメント] TEXT
);
CREATE TABLE [ファイル] (
    [ディスク番号] INTEGER,
    [ファイル番号] INTEGER,
    [ディスク名] TEXT,
    [カテゴリ] TEXT,
    [ファイル名] TEXT,
    [種類] TEXT,
    [サイズ] TEXT,
    [作成日時] TEXT,
    [タグ] TEXT,
    [クオリティ] TEXT,
    [コメント] TEXT,
    PRIMARY KEY ([ディスク番号], [ファイル番号])
);
