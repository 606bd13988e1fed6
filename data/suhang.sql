create table 국어 (sgno integer, amd text, sdan text, summa text);
create table 수학 (sgno integer, amd text, sdan text, summa text);
insert into 국어 values (1, '4.15', '1. 생각과 느낌을 나누어요', '말하기');
insert into 국어 values (2, '6.10', '5. 글을 요약해요', '쓰기');
insert into 국어 values (3, '10.21', '3. 이야기를 읽어요', '읽기');
insert into 수학 values (1, '4.22', '1. 분수의 나눗셈', '서술형 평가');
insert into 수학 values (2, '11.11', '4. 비례식과 비례배분', '서술형 평가');
